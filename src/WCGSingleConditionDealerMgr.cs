/*
 * Builds, once for the singleton, a table from condition type to dealer, and evaluates single
 * conditions and trees of them. The constructor sizes the array by the number of
 * EWCGSingleConditionType values and stores each dealer at the index of the type it reports.
 * IsEnable on a group either sends a leaf condition through that table or recurses into its
 * children, which are combined by the group's judge type with early exit.
 */
using System;
using System.Collections.Generic;

public class WCGSingleConditionDealerMgr : WCGSingleton<WCGSingleConditionDealerMgr>
{
    /// <summary>
    /// Indexed by (int)conditionType, with one slot per enum value, NONE included. This works while
    /// the values run from 0 without gaps, since a value at or above the count would fall outside
    /// the array.
    /// </summary>
    private SingleCondtionDealer[] dealerList;
    public WCGSingleConditionDealerMgr()
    {
        dealerList = new SingleCondtionDealer[Enum.GetValues(typeof(EWCGSingleConditionType)).Length];
        RegDealer(new AIValueRangeDealer());
        RegDealer(new RangeDealer());
        RegDealer(new RangeConditionSDealer());
        RegDealer(new RangeConditionDealer());
        RegDealer(new RangeNumberSDealer());
        RegDealer(new RangeNumberDealer());
        RegDealer(new SkillCDDealer());
        RegDealer(new SkillIndexCDDealer());
        RegDealer(new ValueRangeDealer());
        RegDealer(new SingleValueRangeSeniorDealer());
        RegDealer(new ProRangeDealer());
        RegDealer(new ActorTypeDealer());
        RegDealer(new SpecialTag_T_Dealer());
        RegDealer(new SpecialTag_F_Dealer());
        RegDealer(new RaceIDDealer());
        RegDealer(new CityLevelDealer());
        RegDealer(new MoveTypeDealer());
        RegDealer(new BuffStackDealer());
        RegDealer(new BuffTypeStackDealer());
        RegDealer(new BuffMaxDealer());
        RegDealer(new BuffTypeMaxDealer());
        RegDealer(new TeamProRangeDealer());
        RegDealer(new TeamValueRangeDealer());
        RegDealer(new SingleConditionSpecialDealer());
        RegDealer(new PreBuildingConditionDealer());
        RegDealer(new SelfCountDealer());
        RegDealer(new RangeEnemyTeamDealer());
        RegDealer(new UnitTyp_T_Dealer());
        RegDealer(new UnitTyp_F_Dealer());
        RegDealer(new ActorIdDealer());
        RegDealer(new RangeAllDealer());
        RegDealer(new RangeAllConditionSDealer());
        RegDealer(new RangeAllConditionDealer());
        RegDealer(new RangeAllNumberSDealer());
        RegDealer(new RangeAllNumberDealer());
        RegDealer(new AreaRelationDealer());
        RegDealer(new ArmorTypeDealer());
        RegDealer(new SeniorCompareDealer());
        RegDealer(new TeamCondDealer());
        RegDealer(new SpeTeamCond());
        RegDealer(new OwnerCondDealer());
        RegDealer(new ActorSidDealer());
        RegDealer(new ActionOperationFeasibility());
        RegDealer(new RangeOwnerDealer());
        RegDealer(new RangeConditionSOwnerDealer());
        RegDealer(new RangeDualConditionOwnerDealer());
        RegDealer(new RangeNumberSOwnerDealer());
        RegDealer(new RangeDualNumberOwnerDealer());
        RegDealer(new SeniorRangeDealer());
        RegDealer(new DungeonSpecialTagDealer());
        RegDealer(new BuffSpecialTypeDealer());
    }

    /// <summary>
    /// Null dealers are ignored. A second dealer for a type already stored overwrites the first,
    /// and types nobody registers stay null.
    /// </summary>
    private void RegDealer(SingleCondtionDealer _dealer)
    {
        if (_dealer == null)
        {
            return;
        }
        dealerList[(int)_dealer.conditionType] = _dealer;
    }


    /// <summary>
    /// A null actor or condition yields false, and so does a type with no dealer, which is also
    /// logged.
    /// </summary>
    public bool IsEnable(_AWCGBasicSingleCondition _condition, WCGActorLogic _actor, WCGEffectVariableInfo _variableInfo, long _timeline)
    {
        if (_actor == null || _condition == null)
        {
            return false;
        }
        SingleCondtionDealer dealer = dealerList[(int)_condition.conditionType];
        if (dealer == null)
        {
            UnityEngine.Debug.LogError("条件处理器没有注册:" + _condition.conditionType);
            return false;
        }
        return dealer.isEnable(_actor, _condition, _variableInfo, _timeline);
    }

    /// <summary>
    /// Combines the groups by _type. A null or empty list counts as met, and null entries are
    /// skipped. OR stops at the first met group and is false otherwise, so a list holding only
    /// nulls gives false under OR but true under AND. AND stops at the first unmet group and is
    /// true otherwise.
    /// </summary>
    public bool IsEnable(List<WCGSingleConditionGroupObj> _condGroupList, WCGActorLogic _actor, EWCGJudgeChar _type, WCGEffectVariableInfo _variableInfo, long _timeline)
    {
        if (_condGroupList == null || _condGroupList.Count <= 0)
        {
            return true;
        }
        WCGSingleConditionGroupObj condObj = null;
        for (int i = 0; i < _condGroupList.Count; i++)
        {
            condObj = _condGroupList[i];
            if (condObj == null)
            {
                continue;
            }
            if (_type == EWCGJudgeChar.OR)
            {
                if (IsEnable(condObj, _actor, _variableInfo, _timeline))
                {
                    return true;
                }
            }
            else if (_type == EWCGJudgeChar.AND)
            {
                if (!IsEnable(condObj, _actor, _variableInfo, _timeline))
                {
                    return false;
                }
            }
            else
            {
                // Judge types other than OR and AND are treated the same as AND.
                if (!IsEnable(condObj, _actor, _variableInfo, _timeline))
                {
                    return false;
                }
            }
        }
        if (_type == EWCGJudgeChar.OR)
        {
            return false;
        }
        else if (_type == EWCGJudgeChar.AND)
        {
            return true;
        }
        return true;
    }
    /// <summary>
    /// A null group, or one with no condition, counts as met. A group whose condition type is NONE
    /// (an inner node) recurses into its children with its own judge type, so nesting depth follows
    /// the data.
    /// </summary>
    public bool IsEnable(WCGSingleConditionGroupObj _condition, WCGActorLogic _actor, WCGEffectVariableInfo _variableInfo, long _timeline)
    {
        if (_condition == null || !_condition.hasCondition())
        {
            return true;
        }

        if (_condition.conditionObj.conditionType != EWCGSingleConditionType.NONE)
        {
            // Leaf: the condition is sent through the type table to its dealer.
            return IsEnable(_condition.conditionObj.condition, _actor, _variableInfo, _timeline);
        }
        else
        {
            return IsEnable(_condition.childConditionList, _actor, _condition.judgeType, _variableInfo, _timeline);
        }
    }

}
