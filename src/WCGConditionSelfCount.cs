/*
 * Turns a colon-separated string into a self-count condition made of a whole-number count range,
 * an actor type and, optionally, a nested single-condition group. The string starts directly at
 * the range bounds. readCond is the only writer of the fields, and any parse failure logs the
 * input and yields null.
 */
using System;
using UnityEngine;
using LitJson;

/// <summary>
/// 自己数量判定
/// </summary>
public class WCGConditionSelfCount : _AWCGBasicSingleCondition
{
    private WCGIntRange _m_rCountRange = null;

    public WCGIntRange CountRange
    {
        get { return _m_rCountRange; }
    }

    private EWCGActorType _m_eActorType;

    public EWCGActorType ActorType
    {
        get { return _m_eActorType; }
    }

    private WCGSingleConditionGroupObj _m_lConditionList;

    public WCGSingleConditionGroupObj ConditionList
    {
        get { return _m_lConditionList; }
    }

    public override EWCGSingleConditionType conditionType
    {
        get { return EWCGSingleConditionType.SELF_CNT; }
    }

    public static WCGConditionSelfCount readCond(string _infoStr)
    {
        WCGConditionSelfCount lCond = new WCGConditionSelfCount ();
        // The split makes at most four parts, so every colon after the third stays inside the last
        // part and nested condition text survives; "1:3:X:p:q" gives "1", "3", "X" and "p:q".
        string[] lArray = _infoStr.Split(new char[] { ':' }, 4);
        try 
        {
            lCond._m_rCountRange = new WCGIntRange (lArray[0], lArray[1]);
            // With fewer than three parts this index throws, which the catch turns into a logged
            // null.
            lCond._m_eActorType = (EWCGActorType)Enum.Parse(typeof(EWCGActorType), lArray[2], true);

            // When there are exactly three parts, the nested group stays null.
            if (lArray.Length > 3)
            {
                string errorStr = "SELF_CNT 内置条件配置错误: " + lArray[3];
                lCond._m_lConditionList = WCGSingleConditionGroupObj.readConditionGroupList(lArray[3], errorStr);
            }
            return lCond;
        } 
        catch (Exception ) 
        {
            Debug.LogError("条件配置错误 - SELF_CNT example: enum:range:actor_type:signleconditiongrouplist Error Str: " + _infoStr);
            return null;
        }
    }
}
