/*
 * Holds a list of actor ids parsed from colon-separated longs. isIdInRange tests whether a given
 * id is a member of that list.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// actor id.
/// </summary>
public class WCGConditionActorId : _AWCGBasicSingleCondition
{
    private List<long> _m_lActorId = new List<long>();

    public WCGConditionActorId()
    {
    }

    public override EWCGSingleConditionType conditionType
    {
        get { return EWCGSingleConditionType.ACT_ID; }
    }

    public bool isIdInRange(long _id)
    {
        // IndexOf is a linear scan, so the cost grows with the number of configured ids. Duplicate
        // ids are harmless.
        return _m_lActorId.IndexOf(_id) != -1;
    }

    public static WCGConditionActorId readCond(string _str)
    {
        WCGConditionActorId cond = new WCGConditionActorId();
        string[] infoArray = _str.Split(':');

        try
        {
            // Every field must parse as a long, so one bad field rejects the whole condition. An
            // empty string yields one empty field, which throws and returns null.
            for (int i = 0; i < infoArray.Length; ++i)
            {
                cond._m_lActorId.Add(long.Parse(infoArray[i]));
            }

            return cond;
        }
        catch (Exception e)
        {
            Debug.LogError("条件配置错误 - actor_id example: enum:id:id... Error Str: " + _str + ";" + e.Message);
            return null;
        }
    }
}
