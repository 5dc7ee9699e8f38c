using System;
using UnityEngine;

/// <summary>
/// 所属权条件.
/// </summary>
public class WCGConditionBelong : _AWCGBasicBothCondition
{
    private EWCGEffectTargetType _m_eCompareType;
    private EWCGEffectTargetType _m_eCompareTargetType;
    private bool _m_bEnable; //true为正向判断，false为反向判断

    public WCGConditionBelong()
    {
    }

    public EWCGEffectTargetType CompareType
    {
        get { return _m_eCompareType; }
    }

    public EWCGEffectTargetType CompareTargetType
    {
        get { return _m_eCompareTargetType; }
    }

    public bool Enable
    {
        get { return _m_bEnable; }
    }

    public override EWCGBothConditionType conditionType
    {
        get { return EWCGBothConditionType.BELONG; }
    }

    /// <summary>
    /// Three fields are parsed: compare type, compare target type and a bool enable flag. The
    /// length check asks for at least 3 fields, so shorter strings are rejected before
    /// parsing.
    /// </summary>
    public static WCGConditionBelong read(string _str)
    {
        WCGConditionBelong ret = new WCGConditionBelong();
        string[] infoArray = _str.Split(':');
        if (infoArray.Length < 3)
        {
            Debug.LogError("条件配置错误 - buf_ins_t_stk example: enum:buf_actor_type:ins_type:buffid:min:max... Error Str: " + _str);
            return null;
        }

        try
        {
            ret._m_eCompareType = (EWCGEffectTargetType)Enum.Parse(typeof(EWCGEffectTargetType), infoArray[0], true);
            ret._m_eCompareTargetType = (EWCGEffectTargetType)Enum.Parse(typeof(EWCGEffectTargetType), infoArray[1], true);
            // bool.Parse accepts only "true" or "false" in any case; anything else drops into the
            // catch.
            ret._m_bEnable = bool.Parse(infoArray[2]);
            return ret;
        }
        catch (Exception)
        {
            Debug.LogError("条件配置错误 - buf_ins_t_stk example: enum:buf_actor_type:ins_type:buffid:min:max... Error Str: " + _str);
            return null;
        }
    }
}
