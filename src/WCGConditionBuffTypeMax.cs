/*
 * Reads a BUF_T_MAX single condition whose entire input is a single buff type id, parsed as a
 * long.
 */
using System;
using UnityEngine;

/// <summary>
/// Buff类型层数判断.
/// </summary>
public class WCGConditionBuffTypeMax : _AWCGBasicSingleCondition
{
    private long _m_lTypeID;

    public WCGConditionBuffTypeMax()
    {
    }

    public long TypeID
    {
        get { return _m_lTypeID; }
    }

    public override EWCGSingleConditionType conditionType
    {
        get { return EWCGSingleConditionType.BUF_T_MAX; }
    }

    public static WCGConditionBuffTypeMax readCond(string _str)
    {
        WCGConditionBuffTypeMax cond = new WCGConditionBuffTypeMax();
        try
        {
            // No splitting is done, so any colon or non-numeric character causes a parse failure
            // and a null result.
            cond._m_lTypeID = long.Parse(_str);
            return cond;
        }
        catch (Exception)
        {
            Debug.LogError("条件配置错误 - buf_t_stk example: enum:typeid:min:max... Error Str: " + _str);
            return null;
        }
    }
}
