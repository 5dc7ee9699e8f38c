/*
 * Decides whether a battle team satisfies team-level conditions. The manager holds one dealer per
 * condition type in an array indexed by the type's int value, and each IsEnable call on a single
 * condition looks up that dealer and delegates to it. Conditions arrive as a tree of groups: a
 * group holds either one condition or a list of child groups joined by AND or OR, and the three
 * IsEnable overloads recurse through it. Dealers check team properties or values against a range,
 * count actors passing a single-actor condition group, or compare two numbers computed by
 * WCGTeamVariableDeal.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class WCGTeamConditionDealerMgr : WCGSingleton<WCGTeamConditionDealerMgr>
{
    #region Constructor

    private _AWCGBasicTeamConditionDealer[] dealerList;
    public WCGTeamConditionDealerMgr()
    {
        // The array has one slot per enum member, so indexing by (int)type needs the enum's values
        // to run from zero without gaps.
        int _typeCnt = System.Enum.GetValues(typeof(EWCGTeamConditionType)).Length;
        dealerList = new _AWCGBasicTeamConditionDealer[_typeCnt];

        RegDealer(new WCGTeamConditionTeamProRangeDealer());
        RegDealer(new WCGTeamConditionTeamValueRangeDealer());
        RegDealer(new WCGTeamConditionTeamSCCountDealer());
        RegDealer(new TeamSeniorCompareDealer());
        RegDealer(new WCGTeamConditionTeamTaskStateJudgeDealer());
    }

    #endregion

    private void RegDealer(_AWCGBasicTeamConditionDealer _condition)
    {
        if (_condition == null)
        {
            return;
        }

        // A second dealer with the same conditionType replaces the first.
        dealerList[(int)_condition.conditionType] = _condition;
    }

    /// <summary>
    /// 是否满足条件
    /// </summary>
    public bool IsEnable(_AWCGBasicTeamCondition _condition, WCGBattleTeam _team,long _timeline)
    {
        if (_team == null || _condition == null)
        {
            return false;
        }

        // A null slot means no dealer was registered for that type; it is logged and treated as
        // not satisfied.
        _AWCGBasicTeamConditionDealer _dealer = dealerList[(int)_condition.conditionType];
        if(_dealer == null)
        {
            Debug.LogError("条件处理器没有注册:" + _condition.conditionType);
            return false;
        }

        return _dealer.isEnable(_team,_condition,_timeline);
    }

    /// <summary>
    /// A null or empty list is satisfied whatever the judge type. OR returns true at the first
    /// satisfied group and false if none is; AND, and any other judge type, return false at the
    /// first failure and true otherwise. Null entries are skipped, so an OR list holding only nulls
    /// gives false.
    /// </summary>
    public bool IsEnable(List<WCGTeamConditionGroupObj> _condGroupList, WCGBattleTeam _team, EWCGJudgeChar _type,long _timeline)
    {
        if (_condGroupList == null || _condGroupList.Count <= 0)
        {

            return true;
        }

        WCGTeamConditionGroupObj _condition = null;
        for (int i = 0; i < _condGroupList.Count; i++)
        {
            _condition = _condGroupList[i];
            if (_condition == null)
            {
                continue;
            }

            if (_type == EWCGJudgeChar.OR)
            {
                if (IsEnable(_condition, _team,_timeline))
                {
                    return true;
                }
            }
            else if (_type == EWCGJudgeChar.AND)
            {
                if (!IsEnable(_condition, _team,_timeline))
                {
                    return false;
                }
            }
            else
            {
                if (!IsEnable(_condition, _team,_timeline))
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
    /// A null group, or one without a condition, counts as satisfied. A single condition (type not
    /// NONE) takes precedence over any child list.
    /// </summary>
    public bool IsEnable(WCGTeamConditionGroupObj _condition,WCGBattleTeam _team,long _timeline)
    {
        if (_condition == null || !_condition.hasCondition())
        {
            return true;
        }

        if (_condition.conditionObj.conditionType != EWCGTeamConditionType.NONE)
        {
            return IsEnable(_condition.conditionObj.condition, _team,_timeline);
        }

        return IsEnable(_condition.childConditionList, _team, _condition.judgeType,_timeline);
    }
}

public abstract class _AWCGBasicTeamConditionDealer
{
    #region 属性

    /// <summary>
    /// 需要处理的条件类型
    /// </summary>
    public abstract EWCGTeamConditionType conditionType { get; }

    #endregion

    public abstract bool isEnable(WCGBattleTeam _team, _AWCGBasicTeamCondition _condition,long _timeline);
}

/// <summary>
/// 队伍属性区间
/// </summary>
public class WCGTeamConditionTeamProRangeDealer : _AWCGBasicTeamConditionDealer
{
    #region 方法

    public override bool isEnable(WCGBattleTeam _team, _AWCGBasicTeamCondition _condition,long _timeline)
    {
        // The `as` cast relies on a condition of this type always being a
        // WCGTeamConditionTeamProRange, which the type-indexed lookup provides.
        WCGTeamConditionTeamProRange _con = _condition as WCGTeamConditionTeamProRange;
        return _con.Range.inRange(_team.GetProperty(_con.PropertyType));
    }

    #endregion

    #region 属性

    public override EWCGTeamConditionType conditionType
    {
        get
        {
            return EWCGTeamConditionType.TEAM_P_R;
        }
    }

    #endregion
}

/// <summary>
/// 队伍数值区间
/// </summary>
public class WCGTeamConditionTeamValueRangeDealer : _AWCGBasicTeamConditionDealer
{
    public override EWCGTeamConditionType conditionType
    {
        get
        {
            return EWCGTeamConditionType.TEAM_V_R;
        }
    }

    public override bool isEnable(WCGBattleTeam _team, _AWCGBasicTeamCondition _condition,long _timeline)
    {

        WCGTeamConditionTeamValueRange _con = _condition as WCGTeamConditionTeamValueRange;
        return _con.Range.inRange(_team.GetValue(_con.ValueType));
    }
}

/// <summary>
/// 队伍满足单体条件的个数
/// </summary>
public class WCGTeamConditionTeamSCCountDealer : _AWCGBasicTeamConditionDealer
{
    public override EWCGTeamConditionType conditionType
    {
        get
        {
            return EWCGTeamConditionType.TEAM_S_R;
        }
    }

    public override bool isEnable(WCGBattleTeam _team, _AWCGBasicTeamCondition _condition,long _timeline)
    {
        WCGTeamConditionTeamSCRange _con = _condition as WCGTeamConditionTeamSCRange;
        // Example: with 5 actors of which 3 pass the group and a range of 2 to 4, count returns 3
        // and the condition holds.
        return _con.Range.inRange(count(_team,_con.ConditionGroupObj,_timeline));
    }

    private int count(WCGBattleTeam _team, WCGSingleConditionGroupObj _condition,long _timeline)
    {
        int _ret = 0;
        for (int i = 0; i < _team.ActorMgr.Count; i++)
        {
            // Each actor is tested separately with null as the third argument; the count is the
            // number of actors that pass.
            if (WCGSingleton<WCGSingleConditionDealerMgr>.instance.IsEnable(_condition, _team.ActorMgr[i],null,_timeline))
            {
                _ret++;
            }
        }

        return _ret;
    }
}

public class TeamSeniorCompareDealer : _AWCGBasicTeamConditionDealer
{
    public override EWCGTeamConditionType conditionType
    {
        get
        {
            return EWCGTeamConditionType.TEAM_S_COMP;
        }
    }

    public override bool isEnable(WCGBattleTeam _team, _AWCGBasicTeamCondition _condtion, long _timeline)
    {
        var _condition = _condtion as WCGTeamConditionSeniorCompare;

        // Both sides are computed on the same team and timeline. A variable tree containing random
        // draws gives a fresh value on each call.
        float a1 = WCGSingleton<WCGTeamVariableDeal>.instance.CalculateVariableResult(_team, _condition.CompareDealer,_timeline);
        float a2 = WCGSingleton<WCGTeamVariableDeal>.instance.CalculateVariableResult(_team, _condition.CompareTargetDealer,_timeline);

        if (_condition.CompareResult == EWCGCompareResult.BIG)
        {
            return a1 > a2;
        }
        else if (_condition.CompareResult == EWCGCompareResult.BIG_E)
        {
            return a1 >= a2;
        }
        else if (_condition.CompareResult == EWCGCompareResult.EQUAL)
        {
            // Equality uses Mathf.Approximately, so tiny float differences still count as equal;
            // the other operators compare exactly. An unlisted CompareResult yields false.
            return Mathf.Approximately(a1, a2);
        }
        else if (_condition.CompareResult == EWCGCompareResult.SMA)
        {
            return a1 < a2;
        }
        else if (_condition.CompareResult == EWCGCompareResult.SMA_E)
        {
            return a1 <= a2;
        }

        return false;
    }
}
