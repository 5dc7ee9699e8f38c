/*
 * Parses a value-range condition whose bounds are formulas. The input is a value type name
 * followed by a min formula and a max formula, and WCGVariableGroupObj.readVariableGroup reads
 * each formula. Both bound fields stay null until a read succeeds, and short input or any
 * exception yields null after logging.
 */
using UnityEngine;
using System;

/// <summary>
/// 单个值范围 高级-公式定义最大最小值
/// </summary>
public class WCGConditionSingleValueRangeSenior : _AWCGBasicSingleCondition
{
    //状态值类型
    private EWCGValueType _m_eValueType;

	/// <summary>
	/// Gets the type of the value.
	/// </summary>
	/// <value>The type of the value.</value>
    public EWCGValueType ValueType
    {
        get { return _m_eValueType; } 
    }

    /// <summary>
    /// 变量 根据key获取策划定义的一个值
    /// </summary>
    public WCGVariableGroupObj variableMin
    {
        get { return _m_sValueVariableMin; }
    }
    /// <summary>
    /// 值变量组最小值
    /// </summary>
    private WCGVariableGroupObj _m_sValueVariableMin = null;

    /// <summary>
    /// 变量 根据key获取策划定义的一个值
    /// </summary>
    public WCGVariableGroupObj variableMax
    {
        get { return _m_sValueVariableMax; }
    }
    /// <summary>
    /// 值变量组最大值
    /// </summary>
    private WCGVariableGroupObj _m_sValueVariableMax = null;

    /// <summary>
    /// 值范围
    /// </summary>
    private WCGFloatRange _m_rValueRange;
    public override EWCGSingleConditionType conditionType
    {
        get { return EWCGSingleConditionType.V_RNG_S; }
    }

    public static WCGConditionSingleValueRangeSenior read(string _infoStr)
    {
        WCGConditionSingleValueRangeSenior lCond = new WCGConditionSingleValueRangeSenior();
        string[] lArray = _infoStr.Split(':');
        // The split is on every colon, so neither formula can itself hold a colon; parts after the
        // third are ignored, and fewer than three are rejected before any parsing.
        if (lArray.Length < 3)
        {
            Debug.LogError("v_rng_s:value_type:min(高级公式):max(高级公式) - 状态值的范围 配置错误，_infoStr:" + _infoStr);
            return null;
        }
        try
        {
            // The type name is matched case-insensitively. Parsing stops at the first failure, so
            // an unknown value type means neither formula is read, and the half-filled object is
            // dropped by returning null.
            lCond._m_eValueType = (EWCGValueType)Enum.Parse(typeof(EWCGValueType), lArray[0], true);
            // Each formula read gets its own message text naming min or max.
            lCond._m_sValueVariableMin = WCGVariableGroupObj.readVariableGroup(lArray[1], "v_rng_s:value_type:min(高级公式):max(高级公式) - 状态值的范围 min高级公式错误　");
            lCond._m_sValueVariableMax = WCGVariableGroupObj.readVariableGroup(lArray[2], "v_rng_s:value_type:min(高级公式):max(高级公式) - 状态值的范围 max高级公式错误　");
        }
        catch (Exception)
        {
            Debug.LogError("v_rng_s:value_type:min(高级公式):max(高级公式) - 状态值的范围 配置错误，_infoStr:" + _infoStr);
            return null;
        }
        return lCond;
    }
}
