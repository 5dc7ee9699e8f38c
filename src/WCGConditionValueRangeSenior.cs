/*
 * Reads a V_RNG_S both-condition. It takes a target type and a value type, then two variable-group
 * formulas that serve as the minimum and maximum of the allowed range. Formula parsing is
 * delegated to WCGVariableGroupObj.readVariableGroup with distinct error prefixes for min and max.
 */
using System;
using UnityEngine;

/// <summary>
/// 状态值范围判断.
/// </summary>
public class WCGConditionValueRangeSenior : _AWCGBasicBothCondition
{
    private EWCGEffectTargetType _m_eCompareTargetType;
    private EWCGValueType _m_eValueType;
    private WCGVariableGroupObj _m_sValueVariableMin;
    private WCGVariableGroupObj _m_sValueVariableMax;

    public WCGConditionValueRangeSenior()
    {
    }

    public EWCGEffectTargetType compTargetType
    {
        get { return _m_eCompareTargetType; }
    }
	
    public EWCGValueType ValueType
    {
        get { return _m_eValueType; }
    }

    public WCGVariableGroupObj variableMin
    {
        get { return _m_sValueVariableMin; }
    }

    public WCGVariableGroupObj variableMax
    {
        get { return _m_sValueVariableMax; }
    }

    public override EWCGBothConditionType conditionType
    {
        get { return EWCGBothConditionType.V_RNG_S; }
    }

    public static WCGConditionValueRangeSenior read(string _infoStr)
    {
		WCGConditionValueRangeSenior ret = new WCGConditionValueRangeSenior();
        string[] infoArray = _infoStr.Split(':');
        // This check allows three fields, but infoArray[3] is read below. A three-field string
        // therefore passes the check, throws at the max formula, and returns null through the
        // catch.
        if (infoArray.Length < 3)
        {
            Debug.LogError("v_rng_s:target_type:value_type:min(高级公式):max(高级公式) - 状态值的范围 配置错误，_infoStr:" + _infoStr);
            return null;
        }

        try
        {
            ret._m_eCompareTargetType = (EWCGEffectTargetType)Enum.Parse(typeof(EWCGEffectTargetType), infoArray[0], true);
            ret._m_eValueType = (EWCGValueType)Enum.Parse(typeof(EWCGValueType), infoArray[1], true);
            // Because the split is on every colon, each formula must fit in one field with no
            // colon inside it.
            ret._m_sValueVariableMin = WCGVariableGroupObj.readVariableGroup(infoArray[2], "v_rng_s:value_type:min(高级公式):max(高级公式) - 状态值的范围 min高级公式错误　");
            ret._m_sValueVariableMax = WCGVariableGroupObj.readVariableGroup(infoArray[3], "v_rng_s:value_type:min(高级公式):max(高级公式) - 状态值的范围 max高级公式错误　");
        }
        catch (Exception)
        {
            Debug.LogError("v_rng_s:target_type:value_type:min(高级公式):max(高级公式) - 状态值的范围 配置错误，_infoStr:" + _infoStr);
            return null;
        }
        // ret is only returned after every field has parsed. Each failure path returns null from
        // inside the catch.
        return ret;
    }
}
