/*
 * Evaluates nested condition groups between a caster and a target, and filters actor lists with
 * them. The constructor builds an array indexed by EWCGBothConditionType and registers one dealer
 * per handled kind. A group is a leaf when its conditionObj type is not NONE, and a leaf is
 * dispatched by type to its dealer. Otherwise the group's child groups are combined with AND or
 * OR, recursing through the public IsEnable. The temporary result list and check target are
 * instance fields reused on every filter call.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class WCGBothConditionDealerMgr : WCGSingleton<WCGBothConditionDealerMgr>
{
  private List<WCGActorLogic> _m_tempResList = new List<WCGActorLogic>();
  private BothConditionDealer[] dealerList;
  private WCGActorLogic _m_tempCheckTarget;

  public WCGBothConditionDealerMgr()
  {
    // The array is sized by the number of enum values. Indexing by the int-cast type relies on
    // each registered value fitting within that length.
    this.dealerList = new BothConditionDealer[Enum.GetValues(typeof (EWCGBothConditionType)).Length];
    this.RegDealer(new ActorConditionDealer());
    this.RegDealer(new CondProCompareDealer());
    this.RegDealer(new CondValueCompareDealer());
    this.RegDealer(new BufInsStkCompareDealer());
    this.RegDealer(new BufInsTypeStkCompareDealer());
    this.RegDealer(new BelongDealer());
    this.RegDealer(new RelationDealer());
    this.RegDealer(new ValueRangeSeniorDealer());
    this.RegDealer(new TeamResCompareDealer());
    this.RegDealer(new SRngCompareDealer());
  }

  private void RegDealer(BothConditionDealer _dealer)
  {
    if (_dealer == null)
      return;
    // A later dealer for the same type replaces the earlier one.
    this.dealerList[(int) _dealer.conditionType] = _dealer;
  }

  private bool IsEnable(WCGActorLogic _caster, WCGActorLogic _target, _AWCGBasicBothCondition _condition, long _timeline)
  {
    if (_condition == null)
      return false;
    // An unregistered kind logs an error and counts as false.
    BothConditionDealer bothConditionDealer = this.dealerList[(int) _condition.conditionType];
    if (bothConditionDealer == null)
    {
      Debug.LogError("条件处理器没有注册:" + _condition.conditionType);
      return false;
    }
    return bothConditionDealer.IsEnable(_caster, _target, _condition, _timeline);
  }

  private bool IsEnable(WCGActorLogic _caster, WCGActorLogic _target, List<WCGBothConditionGroupObj> _conditionList, EWCGJudgeChar _type, long _timeline)
  {
    // A missing or empty child list passes, whether the judge type is AND or OR.
    if (_conditionList == null || _conditionList.Count <= 0)
      return true;
    WCGBothConditionGroupObj conditionGroupObj = null;
    for (int index = 0; index < _conditionList.Count; ++index)
    {
      conditionGroupObj = _conditionList[index];
      if (conditionGroupObj != null)
      {
        // AND, and any judge type other than OR, stops at the first failing child. OR stops at the
        // first passing child. Null children are skipped, so a list of only nulls passes under AND
        // and fails under OR.
        if (_type == EWCGJudgeChar.AND)
        {
          if (!this.IsEnable(_caster, _target, conditionGroupObj, _timeline))
            return false;
        }
        else if (_type != EWCGJudgeChar.OR)
        {
          if (!this.IsEnable(_caster, _target, conditionGroupObj, _timeline))
            return false;
        }
        else if (this.IsEnable(_caster, _target, conditionGroupObj, _timeline))
          return true;
      }
    }
    // Reached only when no early return fired. Under OR that means no child passed, so the result
    // is false; under the other types every checked child passed.
    if (_type == EWCGJudgeChar.OR)
      return false;
    if (_type == EWCGJudgeChar.AND)
      return true;
    return true;
  }

  public bool IsEnable(WCGActorLogic _caster, WCGActorLogic _target, WCGBothConditionGroupObj _condition, long _timeline)
  {
    // A null group, or one without a condition, passes. The overload below returns a caller-chosen
    // default in that case instead.
    if (_condition == null || !_condition.hasCondition())
      return true;
    if (_condition.conditionObj.conditionType != EWCGBothConditionType.NONE)
      return this.IsEnable(_caster, _target, _condition.conditionObj.condition, _timeline);
    return this.IsEnable(_caster, _target, _condition.childConditionList, _condition.judgeType, _timeline);
  }

  public bool IsEnable(WCGActorLogic _caster, WCGActorLogic _target, WCGBothConditionGroupObj _condition, bool _default, long _timeline)
  {
    if (_condition == null || !_condition.hasCondition())
      return _default;
    if (_condition.conditionObj.conditionType != EWCGBothConditionType.NONE)
      return this.IsEnable(_caster, _target, _condition.conditionObj.condition, _timeline);
    return this.IsEnable(_caster, _target, _condition.childConditionList, _condition.judgeType, _timeline);
  }

  /// <summary>
  /// Filters _rangeList in place, keeping order, to the actors that pass condition_info with each
  /// actor as the target. Unselectable actors are skipped unless _selectAll is set. A positive
  /// _maxCount stops after that many matches: with a limit of 2 over five candidates, the first two
  /// matches are kept. Zero or a negative value means no limit.
  /// </summary>
  public void ValidActorList(WCGActorLogic _caster, List<WCGActorLogic> _rangeList, WCGBothConditionGroupObj condition_info, int _maxCount, bool _selectAll, long _timeline)
  {
    int matchCount = 0;
    this._m_tempResList.Clear();
    for (int index = 0; index < _rangeList.Count; ++index)
    {
      this._m_tempCheckTarget = _rangeList[index];
      if (this._m_tempCheckTarget != null && (_selectAll || !this._m_tempCheckTarget.CannotSelect()) && this.IsEnable(_caster, this._m_tempCheckTarget, condition_info, _timeline))
      {
        ++matchCount;
        this._m_tempResList.Add(this._m_tempCheckTarget);
      }
      if (_maxCount > 0 && matchCount >= _maxCount)
        break;
    }
    // Matches are gathered in the shared temporary list and copied back afterwards, so _rangeList
    // is not changed while it is being scanned.
    _rangeList.Clear();
    _rangeList.AddRange(this._m_tempResList);
  }
}
