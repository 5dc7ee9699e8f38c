/*
 * Parses "idx:min:max" into an integer index and an integer range for the AI_V_RNG single
 * condition. A short or malformed string is logged and yields null.
 */
using System;
using UnityEngine;

/// <summary>
/// AI的.
/// </summary>
public class WCGConditionAIValueRange : _AWCGBasicSingleCondition
{
    private int _m_iIndex;
    private WCGIntRange _m_CountRange;

    public WCGConditionAIValueRange()
    {
    }

    public int Index
    {
        get { return _m_iIndex; }
    }

    public WCGIntRange Range
    {
        get { return _m_CountRange; }
    }

    public override EWCGSingleConditionType conditionType
    {
        get { return EWCGSingleConditionType.AI_V_RNG; }
    }

    public static WCGConditionAIValueRange read(string _infoStr)
    {
        WCGConditionAIValueRange ret = new WCGConditionAIValueRange();
        string[] infoArray = _infoStr.Split(':');
        // Fewer than three colon-separated fields are rejected before any parsing. Fields beyond
        // the third are ignored.
        if (infoArray.Length < 3)
        {
            Debug.LogError("ai ai_value_range:idx:min:max 配置错误，_infoStr：" + _infoStr);
            return null;
        }

        try
        {
            ret._m_iIndex = int.Parse(infoArray[0]);
            // Example: "2:0:10" gives index 2 and a range built from "0" and "10". If either bound
            // fails to parse inside WCGIntRange, the catch below returns null.
            ret._m_CountRange = new WCGIntRange(infoArray[1], infoArray[2]);
            return ret;
        }
        catch (Exception)
        {
            Debug.LogError("ai ai_value_range:idx:min:max 配置错误，_infoStr：" + _infoStr);
            return null;
        }
    }
}
