/*
 * Reads a P_COMP both-condition that compares one property between two effect targets. The input
 * has four colon-separated fields: compare type, compare target type, property type, and compare
 * result. All four are enum names, parsed case-insensitively, and any failure is logged and
 * returns null.
 */
using System;
using UnityEngine;

/// <summary>
/// 属性之间的比较条件.
/// </summary>
public class WCGConditionProCompare : _AWCGBasicBothCondition
{
    private EWCGEffectTargetType _m_eCompareType;       //比较类型参数
    private EWCGEffectTargetType _m_eCompareTargetType; //比较目标参数
    private EWCGPropertyType _m_ePropertyType;          //属性类型
    private EWCGCompareResult _m_eCompareResult;        //比较结果

    public WCGConditionProCompare()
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

    public EWCGPropertyType PropertyType
    {
        get { return _m_ePropertyType; }
    }

    public EWCGCompareResult CompareResult
    {
        get { return _m_eCompareResult; }
    }

    public override EWCGBothConditionType conditionType
    {
        get { return EWCGBothConditionType.P_COMP; }
    }

    public static WCGConditionProCompare readCond(string _str)
    {
        WCGConditionProCompare cond = new WCGConditionProCompare();
        string[] infoArray = _str.Split(':');
        // Four fields are required, one per enum. Extra fields are ignored, and shorter strings
        // are rejected before parsing.
        if (infoArray.Length < 4)
        {
            Debug.LogError("条件配置错误 - Pro_Compare example: enum:target_a:target_b:property:compare_result Error Str: " + _str);
            return null;
        }

        try
        {
            // Field order is fixed: the first two name the two targets, the third the property,
            // and the fourth the result. Swapping them in the config changes which enum each text
            // must match.
            cond._m_eCompareType = (EWCGEffectTargetType)Enum.Parse(typeof(EWCGEffectTargetType), infoArray[0], true);
            cond._m_eCompareTargetType = (EWCGEffectTargetType)Enum.Parse(typeof(EWCGEffectTargetType), infoArray[1], true);
            cond._m_ePropertyType = (EWCGPropertyType)Enum.Parse(typeof(EWCGPropertyType), infoArray[2], true);
            // Enum.Parse also accepts numeric text, so a field holding an integer is converted
            // even if no named member has that value.
            cond._m_eCompareResult = (EWCGCompareResult)Enum.Parse(typeof(EWCGCompareResult), infoArray[3], true);
            return cond;
        }
        catch (Exception)
        {
            Debug.LogError("条件配置错误 - Pro_Compare example: enum:target_a:target_b:property:compare_result Error Str: " + _str);
            return null;
        }
    }
}
