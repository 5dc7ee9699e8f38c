/*
 * Reads a BUF_STK single condition from "buffId:min:max": a long buff id plus an integer stack
 * range built by WCGIntRange.
 */
using System;
using UnityEngine;

/// <summary>
/// buff层数限制.
/// </summary>
public class WCGConditionBuffStack : _AWCGBasicSingleCondition
{
    private long _m_lBuffID;
    private WCGIntRange _m_iRangeStack;

    public WCGConditionBuffStack()
    {
    }

    public long BuffID
    {
        get { return _m_lBuffID; }
    }

    public WCGIntRange RangeStack
    {
        get { return _m_iRangeStack; }
    }

    public override EWCGSingleConditionType conditionType
    {
        get { return EWCGSingleConditionType.BUF_STK; }
    }

    public static WCGConditionBuffStack readCond(string _str)
    {
        WCGConditionBuffStack cond = new WCGConditionBuffStack();
        string[] infoArray = _str.Split(':');
        // Fewer than three colon-separated fields are rejected up front. Extra fields are ignored.
        if (infoArray.Length < 3)
        {
            Debug.LogError("条件配置错误 - buf_stack example: enum:buffId:min:max... Error Str: " + _str);
            return null;
        }

        try
        {
            cond._m_lBuffID = long.Parse(infoArray[0]);
            // Example: "1001:2:5" gives buff id 1001 and a range built from "2" and "5". A bound
            // that fails to parse throws into the catch.
            cond._m_iRangeStack = new WCGIntRange(infoArray[1], infoArray[2]);
            return cond;
        }
        catch (Exception)
        {
            Debug.LogError("条件配置错误 - actor_type example: enum:actor_type... Error Str: " + _str);
            return null;
        }
    }
}
