/*
 * Reads a V_COMP both-condition that compares one state value between two effect targets. The
 * input has four colon-separated fields: compare type, compare target type, value type, and
 * compare result. Each is an enum name parsed case-insensitively, and any failure is logged and
 * returns null.
 */
using System;
using UnityEngine;

/// <summary>
/// 属性之间的比较条件.
/// </summary>
public class WCGConditionValueCompare : _AWCGBasicBothCondition
{
    private EWCGEffectTargetType _m_eCompareType;       //比较类型参数
    private EWCGEffectTargetType _m_eCompareTargetType; //比较目标参数
    private EWCGValueType _m_eCompareValueType;          //状态类型
    private EWCGCompareResult _m_eCompareResult;        //比较结果

    public WCGConditionValueCompare()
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

    public EWCGValueType CompareValueType
    {
        get { return _m_eCompareValueType; }
    }

    public EWCGCompareResult CompareResult
    {
        get { return _m_eCompareResult; }
    }

    public override EWCGBothConditionType conditionType
    {
        get { return EWCGBothConditionType.V_COMP; }
    }

    public static WCGConditionValueCompare readCond(string _str)
    {
        WCGConditionValueCompare cond = new WCGConditionValueCompare();
        string[] infoArray = _str.Split(':');
        // Four fields are required, one for each of the four enums. Shorter strings are rejected
        // before any Enum.Parse call.
        if (infoArray.Length < 4)
        {
            Debug.LogError("条件配置错误 - Pro_Compare example: enum:target_a:target_b:valueType:compare_result Error Str: " + _str);
            return null;
        }

        try
        {
            // The first two fields name the two targets being compared, read in the order the
            // comparison result applies to them.
            cond._m_eCompareType = (EWCGEffectTargetType)Enum.Parse(typeof(EWCGEffectTargetType), infoArray[0], true);
            cond._m_eCompareTargetType = (EWCGEffectTargetType)Enum.Parse(typeof(EWCGEffectTargetType), infoArray[1], true);
            // The third field is read as EWCGValueType, not EWCGPropertyType, which is what
            // separates this reader from WCGConditionProCompare.
            cond._m_eCompareValueType = (EWCGValueType)Enum.Parse(typeof(EWCGValueType), infoArray[2], true);
            cond._m_eCompareResult = (EWCGCompareResult)Enum.Parse(typeof(EWCGCompareResult), infoArray[3], true);
            return cond;
        }
        catch (Exception)
        {
            Debug.LogError("条件配置错误 - Pro_Compare example: enum:target_a:target_b:valueType:compare_result Error Str: " + _str);
            return null;
        }
    }
}
