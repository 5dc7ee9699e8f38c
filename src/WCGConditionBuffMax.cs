/*
 * Reads a BUF_MAX single condition whose whole input is one buff id.
 */
using System;
using UnityEngine;

public class WCGConditionBuffMax : _AWCGBasicSingleCondition
{
    private long _m_lBuffID;

    public WCGConditionBuffMax()
    {
    }

    public long BuffID
    {
        get { return _m_lBuffID; }
    }

    public override EWCGSingleConditionType conditionType
    {
        get { return EWCGSingleConditionType.BUF_MAX; }
    }

    public static WCGConditionBuffMax readCond(string _str)
    {
        WCGConditionBuffMax cond = new WCGConditionBuffMax();
        try
        {
            // The string is not split, so "1:2" fails long.Parse and the method returns null.
            cond._m_lBuffID = long.Parse(_str);
            return cond;
        }
        catch (Exception)
        {
            Debug.LogError("条件配置错误 - actor_type example: enum:actor_type... Error Str: " + _str);
            return null;
        }
    }
}
