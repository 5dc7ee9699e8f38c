/*
 * Reads an A_COND both-condition: a target type followed by an optional nested single-condition
 * group. The nested text is passed whole to WCGSingleConditionGroupObj.readConditionGroupList.
 */
using System;
using UnityEngine;

/// <summary>
/// 源条件，在actor上检查的target实参条件.
/// </summary>
public class WCGConditionActorCondition : _AWCGBasicBothCondition
{
    private EWCGEffectTargetType _m_eTargetType;
    private WCGSingleConditionGroupObj _m_lConditionList;
    public WCGConditionActorCondition()
    {
    }

    public EWCGEffectTargetType TargetType
    {
        get { return _m_eTargetType; }
    }

    public WCGSingleConditionGroupObj ConditionList
    {
        get { return _m_lConditionList; }
    }

    public override EWCGBothConditionType conditionType
    {
        get { return EWCGBothConditionType.A_COND; }
    }

    public static WCGConditionActorCondition read(string _infoStr)
    {
        WCGConditionActorCondition ret = new WCGConditionActorCondition();
        // The split is limited to two parts, so the nested condition keeps its own colons. For
        // example, "T:a:b" becomes ["T", "a:b"].
        string[] infoArray = _infoStr.Split(new char[] { ':' }, 2);
        try
        {
            ret._m_eTargetType = (EWCGEffectTargetType)Enum.Parse(typeof(EWCGEffectTargetType), infoArray[0], true);
            // Without a colon, only the target type is read and ConditionList stays null.
            // Consumers must allow for that.
            if (infoArray.Length > 1)
            {
                // The prefix embeds the nested text, so errors raised by the group reader show
                // which sub-condition failed.
                string prefix = "A_COND 内置条件配置错误: " + infoArray[1];
                ret._m_lConditionList = WCGSingleConditionGroupObj.readConditionGroupList(infoArray[1], prefix);
            }
            return ret;
        }
        catch (Exception)
        {
            Debug.LogError("Error Format for Both Condition - ACT_COND example: enum:target:single_cond_type:condition_str Error Str: " + _infoStr);
            return null;
        }
    }
}
