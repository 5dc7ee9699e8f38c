using System;
using UnityEngine;

/// <summary>
/// Reads a BUF_INS_T_STK both-condition: two effect target types, a buff type id and a min/max
/// stack range. It parallels WCGConditionBufInsStk, except the third field is a type id rather than
/// a buff id.
/// </summary>
public class WCGConditionBufInsTypeStk : _AWCGBasicBothCondition
{
    private EWCGEffectTargetType _m_eBufActorType;
    private EWCGEffectTargetType _m_eInsType;

    private long _m_lTypeID;
    private WCGIntRange _m_iRangeStack;

    public WCGConditionBufInsTypeStk()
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

    public long TypeID
    {
        get { return _m_lTypeID; }
    }

    public WCGIntRange RangeStack
    {
        get { return _m_iRangeStack; }
    }

    public override EWCGBothConditionType conditionType
    {
        get { return EWCGBothConditionType.BUF_INS_T_STK; }
    }

    public static WCGConditionBufInsTypeStk read(string _str)
    {
        WCGConditionBufInsTypeStk ret = new WCGConditionBufInsTypeStk();
        string[] infoArray = _str.Split(':');
        // Five fields are required: two target types, the type id and two bounds. Anything shorter
        // is logged and returns null without parsing.
        if (infoArray.Length < 5)
        {
            Debug.LogError("条件配置错误 - buf_ins_t_stk example: enum:buf_actor_type:ins_type:buffid:min:max... Error Str: " + _str);
            return null;
        }

        try
        {
            ret._m_eBufActorType = (EWCGEffectTargetType)Enum.Parse(typeof(EWCGEffectTargetType), infoArray[0], true);
            ret._m_eInsType = (EWCGEffectTargetType)Enum.Parse(typeof(EWCGEffectTargetType), infoArray[1], true);
            // The type id is parsed as a long. Non-numeric text throws here and reaches the catch.
            ret._m_lTypeID = long.Parse(infoArray[2]);
            // Only the fourth and fifth fields feed the range. For example, "0" and "5" give a
            // range from those two strings.
            ret._m_iRangeStack = new WCGIntRange(infoArray[3], infoArray[4]);
            return ret;
        }
        catch (Exception)
        {
            Debug.LogError("条件配置错误 - buf_ins_t_stk example: enum:buf_actor_type:ins_type:buffid:min:max... Error Str: " + _str);
            return null;
        }
    }
}
