/*
 * Parses a value type name and a float min/max pair into a V_RNG condition; fewer than three parts
 * or a parse failure logs the input and returns null.
 */
using System;
using UnityEngine;

/// <summary>
/// 单个值范围条件
/// </summary>
public class WCGConditionValueRange : _AWCGBasicSingleCondition
{
    private EWCGValueType _m_eValueType;
    public EWCGValueType ValueType
    {
        get { return _m_eValueType; } 
    }

    private WCGFloatRange _m_rValueRange;
    public WCGFloatRange ValueRange
    {
        get { return _m_rValueRange; }
    }

    public override EWCGSingleConditionType conditionType
    {
        get { return EWCGSingleConditionType.V_RNG; }
    }

    public static WCGConditionValueRange read(string _infoStr)
    {
        WCGConditionValueRange lCond = new WCGConditionValueRange();
        string[] lArray = _infoStr.Split(':');
        // The count check guards the index reads below, and parts after the third are ignored.
        if (lArray.Length < 3)
        {
            Debug.LogError("ai value_range:value_type:min:max - 状态值的范围 配置错误，_infoStr:" + _infoStr);
            return null;
        }
        try
        {
            // The name is matched case-insensitively. If it is unknown, the range is never built
            // and the catch returns null.
            lCond._m_eValueType = (EWCGValueType)Enum.Parse(typeof(EWCGValueType), lArray[0], true);
            // For example, name:0:50 stores the range built from "0" and "50".
            lCond._m_rValueRange = new WCGFloatRange(lArray[1], lArray[2]);
        }
        catch (Exception )
        {
            Debug.LogError("ai value_range:value_type:min:max - 状态值的范围 配置错误，_infoStr:" + _infoStr);
            return null;
        }

        return lCond;
    }
}
