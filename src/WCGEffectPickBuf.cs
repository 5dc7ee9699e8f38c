/*
 * Parses a colon-separated PICK_BUF effect config into an effect target type, a buff type and
 * three integer indices for buff id, buff time and buff stack. Malformed input is logged and
 * yields null rather than an exception.
 */
using System;
using UnityEngine;

public class WCGEffectPickBuf : _AWCGEffectInfo
{
    EWCGEffectTargetType _m_eAIVTargetType;

    public EWCGEffectTargetType aivTargetType
    {
        get { return _m_eAIVTargetType; }
    }

    EWCGBuffType _m_eBuffType;

    public EWCGBuffType buffType { get { return _m_eBuffType; } }
    int _m_iBuffId_idx;

    public int buffId_idx { get { return _m_iBuffId_idx; } }

    int _m_iBuffStack_idx;

    public int buffStack_idx { get { return _m_iBuffStack_idx; } }

    int _m_iBuffTime_idx;

    public int buffTime_idx { get { return _m_iBuffTime_idx; } }

    public override EWCGEffectType effectType
    {
        get { return EWCGEffectType.PICK_BUF; }
    }

    public static WCGEffectPickBuf readVariable(String _str)
    {
        WCGEffectPickBuf _res = new WCGEffectPickBuf();
        String[] _strList = _str.Split(new char[] {':'});

        // Fewer than 5 fields are rejected; fields past the fifth are ignored.
        if (_strList.Length < 5)
        {
            Debug.LogError("效果配置错误 - PICK_BUF example: enum:ai_v_targetType:buffType:buffid_ai_idx:buffTime_ai_idx:buffStack_ai_idx Error Str: " + _str);
            return null;
        }
        else
        {
            // Field order is target type, buff type, id index, time index, stack index, and enum
            // names match case-insensitively. For A:B:3:4:5, the id, time and stack indices are 3,
            // 4 and 5. Any parse failure lands in the catch.
            try
            {
                _res._m_eAIVTargetType = (EWCGEffectTargetType) Enum.Parse(typeof (EWCGEffectTargetType), _strList[0], true);
                _res._m_eBuffType = (EWCGBuffType) Enum.Parse(typeof (EWCGBuffType), _strList[1], true);
                _res._m_iBuffId_idx = int.Parse(_strList[2]);
                _res._m_iBuffTime_idx = int.Parse(_strList[3]);
                _res._m_iBuffStack_idx = int.Parse(_strList[4]);
                return _res;
            }
            catch (Exception)
            {
                Debug.LogError("效果配置错误 - PICK_BUF example: enum:ai_v_targetType:buffType:buffid_ai_idx:buffTime_ai_idx:buffStack_ai_idx Error Str: " + _str);
                return null;
            }
        }
    }
}
