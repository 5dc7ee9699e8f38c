/*
 * Evaluates auto-battle condition trees. A WCGABConditionGroupObj is either a leaf holding one
 * condition or a node whose children are combined by its judgeType. The group and list overloads
 * call each other until leaves reach the single-condition overload. That overload picks the dealer
 * stored for the condition's type in an array filled once in the constructor.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class WCGABConditionDealerMgr : WCGSingleton<WCGABConditionDealerMgr>
{
    _AWCGBasicABConditionDealer [] dealerList;
    public WCGABConditionDealerMgr()
    {
        int count = Enum.GetValues(typeof(EWCGABConditionType)).Length;
        // The array is sized by the enum's member count, so each type's integer value must lie
        // between 0 and count-1 for registration and lookup to stay in bounds.
        dealerList = new _AWCGBasicABConditionDealer[count];

        RegDealer(new ABSeniorCompareDealer());
        RegDealer(new ABTeamCSDealer());
        RegDealer(new ABSpeTeamCSDealer());
    }
    private void RegDealer(_AWCGBasicABConditionDealer _condition)
    {
        if (_condition == null)
        {
            return;
        }
        // A later dealer for the same type replaces the earlier one.
        dealerList[(int)_condition.conditionType] = _condition;
    }

    public bool IsEnable(_AWCGBasicABCondition _condition, WCGAutoBattle _ab)
    {
        if (_ab == null || _condition == null)
        {
            return false;
        }

        _AWCGBasicABConditionDealer dealer = dealerList[(int)_condition.conditionType];
        if (dealer == null)
        {
            Debug.LogError("条件处理器没有注册:" + _condition.conditionType);
            return false;
        }

        return dealer.isEnable(_ab, _condition);
    }

    public bool IsEnable(List<WCGABConditionGroupObj> _condGroupList, WCGAutoBattle _ab, EWCGJudgeChar _type)
    {
        // An empty or null list passes, whatever the judge type.
        if (_condGroupList == null || _condGroupList.Count <= 0)
        {
            return true;
        }

        WCGABConditionGroupObj conditionObj = null;
        for (int i = 0; i < _condGroupList.Count; i++)
        {
            conditionObj = _condGroupList[i];
            if (conditionObj == null)
            {
                continue;
            }
            // OR stops at the first passing group, while AND and any other judge type stop at the
            // first failing one. For example, OR over [fail, pass] returns true at the second
            // entry.
            if (_type == EWCGJudgeChar.OR)
            {
                if (IsEnable(conditionObj, _ab))
                {
                    return true;
                }
            }
            else if (_type == EWCGJudgeChar.AND)
            {
                if (!IsEnable(conditionObj, _ab))
                {
                    return false;
                }
            }
            else
            {
                if (!IsEnable(conditionObj, _ab))
                {
                    return false;
                }
            }
        }
        // This point is reached only when nothing short-circuited, so for OR no group passed. A
        // list holding only null entries therefore fails under OR but passes under AND.
        if (_type == EWCGJudgeChar.OR)
        {
            return false;
        }
        else if (_type == EWCGJudgeChar.AND)
        {
            return true;
        }
        else
        {
            return true;
        }
    }

    public bool IsEnable(WCGABConditionGroupObj _condition, WCGAutoBattle _ab)
    {
        // A missing group or one without a condition counts as passing.
        if (_condition == null || !_condition.hasCondition())
        {
            return true;
        }
        if (_condition.conditionObj.conditionType != EWCGABConditionType.NONE)
        {
            return IsEnable(_condition.conditionObj.condition, _ab);
        }
        else
        {
            // With no leaf condition, the children are combined by this group's own judgeType,
            // recursing through the list overload.
            return IsEnable(_condition.childConditionList, _ab, _condition.judgeType);
        }
    }
}
