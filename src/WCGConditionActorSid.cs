/*
 * Holds a list of actor sid values parsed from colon-separated longs. isSidInRange answers
 * membership queries against that list.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// actor id.
/// </summary>
public class WCGConditionActorSid : _AWCGBasicSingleCondition
{
    private List<long> _m_lActorSid = new List<long>();

    public WCGConditionActorSid()
    {
    }

    public override EWCGSingleConditionType conditionType
    {
        get { return EWCGSingleConditionType.ACT_SID; }
    }

    public bool isSidInRange(long _id)
    {
        // This is a linear search over the parsed list, so lookup time grows with the number of
        // sids.
        return _m_lActorSid.IndexOf(_id) != -1;
    }

    public static WCGConditionActorSid readCond(string _str)
    {
        WCGConditionActorSid cond = new WCGConditionActorSid();
        string[] infoArray = _str.Split(':');

        try
        {
            // Each field must be a valid long. The first failure aborts parsing, and the error
            // message includes the exception text.
            for (int i = 0; i < infoArray.Length; ++i)
            {
                cond._m_lActorSid.Add(long.Parse(infoArray[i]));
            }

            return cond;
        }
        catch (Exception e)
        {
            Debug.LogError("条件配置错误 - actor_sid example: enum:sid:sid... Error Str: " + _str + ";" + e.Message);
            return null;
        }
    }
}
