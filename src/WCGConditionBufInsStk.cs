/*
 * Reads a BUF_INS_STK both-condition. The input holds two effect target types, a buff id and a
 * min/max stack range, all colon-separated. The four parsed pieces are exposed through read-only
 * properties, and malformed input is logged and returns null.
 */
using System;
using UnityEngine;

/// <summary>
/// buff层数条件判断.
/// </summary>
public class WCGConditionBufInsStk : _AWCGBasicBothCondition
{
    private EWCGEffectTargetType _m_eBufActorType;
    private EWCGEffectTargetType _m_eInsType;

    private long _m_lBuffID;
    private WCGIntRange _m_iRangeStack;

    public WCGConditionBufInsStk()
    {
    }

    public EWCGEffectTargetType bufActorType
    {
        get { return _m_eBufActorType; }
    }

    public EWCGEffectTargetType insType
    {
        get { return _m_eInsType; }
    }

    public long BuffID
    {
        get { return _m_lBuffID; }
    }

    public WCGIntRange RangeStack
    {
        get { return _m_iRangeStack; }
    }

    public override EWCGBothConditionType conditionType
    {
        get { return EWCGBothConditionType.BUF_INS_STK; }
    }

    public static WCGConditionBufInsStk read(string _str)
    {
        WCGConditionBufInsStk ret = new WCGConditionBufInsStk();
        string[] infoArray = _str.Split(':');
        // At least five fields are needed: two target types, the buff id, and the two range
        // bounds. Shorter strings are rejected before any parsing.
        if (infoArray.Length < 5)
        {
            Debug.LogError("条件配置错误 - buf_ins_stk example: enum:buf_actor_type:ins_type:buffid:min:max... Error Str: " + _str);
            return null;
        }

        try
        {
            // Both target types are matched case-insensitively against EWCGEffectTargetType. The
            // first field becomes bufActorType and the second insType.
            ret._m_eBufActorType = (EWCGEffectTargetType)Enum.Parse(typeof(EWCGEffectTargetType), infoArray[0], true);
            ret._m_eInsType = (EWCGEffectTargetType)Enum.Parse(typeof(EWCGEffectTargetType), infoArray[1], true);
            ret._m_lBuffID = long.Parse(infoArray[2]);
            // Example: if the third to fifth fields are "1001", "1" and "3", the buff id is 1001
            // and the range is built from "1" and "3". Fields after the fifth are ignored.
            ret._m_iRangeStack = new WCGIntRange(infoArray[3], infoArray[4]);
            return ret;
        }
        catch (Exception)
        {
            Debug.LogError("条件配置错误 - buf_ins_stk example: enum:buf_actor_type:ins_type:buffid:min:max... Error Str: " + _str);
            return null;
        }
    }
}
