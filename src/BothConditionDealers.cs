/*
 * Each class here checks one kind of two-actor condition. It reports the condition kind it handles
 * and, given a caster, a target and the condition object, returns whether the condition holds.
 * Most dealers first pick the actor to inspect with WCGBattleCommon.GetTarget, using the
 * caster/target pair and a selector stored on the condition. They then compare actor properties,
 * values, buff stacks, ownership or computed variable results. WCGBothConditionDealerMgr keys each
 * dealer by its conditionType and dispatches leaf conditions to it.
 */
using UnityEngine;

public class ActorConditionDealer : BothConditionDealer
{
  public override EWCGBothConditionType conditionType
  {
    get
    {
      return EWCGBothConditionType.A_COND;
    }
  }

  public override bool IsEnable(WCGActorLogic _caster, WCGActorLogic _target, _AWCGBasicBothCondition _condition, long _timeline)
  {
    WCGConditionActorCondition condition = _condition as WCGConditionActorCondition;
    // TargetType picks one actor from the caster/target pair. If that yields null, the condition
    // fails before the single-actor list is checked.
    WCGActorLogic target = WCGBattleCommon.GetTarget(_caster, _target, condition.TargetType);
    if (target == null)
      return false;
    // Delegates to the single-actor condition manager with the chosen actor alone. The second
    // actor slot is passed as null, so those conditions only see this one actor.
    return WCGSingleton<WCGSingleConditionDealerMgr>.instance.IsEnable(condition.ConditionList, target, null, _timeline);
  }
}

public class CondProCompareDealer : BothConditionDealer
{
  public override EWCGBothConditionType conditionType
  {
    get
    {
      return EWCGBothConditionType.P_COMP;
    }
  }

  public override bool IsEnable(WCGActorLogic _caster, WCGActorLogic _target, _AWCGBasicBothCondition _condition, long _timeline)
  {
    WCGConditionProCompare condition = _condition as WCGConditionProCompare;
    // Both sides come from the same caster/target pair, and the same PropertyType is read from
    // each. For example, if CompareType selects the caster and CompareTargetType selects the
    // target, the caster's property is compared with the target's.
    WCGActorLogic target = WCGBattleCommon.GetTarget(_caster, _target, condition.CompareType);
    WCGActorLogic compareTarget = WCGBattleCommon.GetTarget(_caster, _target, condition.CompareTargetType);
    float property = target.GetProperty(condition.PropertyType);
    float targetProperty = compareTarget.GetProperty(condition.PropertyType);
    // The floats are widened to double before comparing. An unrecognised CompareResult falls
    // through to false.
    if (condition.CompareResult == EWCGCompareResult.BIG)
      return (double) property > (double) targetProperty;
    if (condition.CompareResult == EWCGCompareResult.BIG_E)
      return (double) property >= (double) targetProperty;
    // EQUAL is exact here, with no tolerance, unlike CondValueCompareDealer.
    if (condition.CompareResult == EWCGCompareResult.EQUAL)
      return (double) property == (double) targetProperty;
    if (condition.CompareResult == EWCGCompareResult.SMA)
      return (double) property < (double) targetProperty;
    if (condition.CompareResult == EWCGCompareResult.SMA_E)
      return (double) property <= (double) targetProperty;
    return false;
  }
}

public class TeamResCompareDealer : BothConditionDealer
{
  public override EWCGBothConditionType conditionType
  {
    get
    {
      return EWCGBothConditionType.S_COMP;
    }
  }

  public override bool IsEnable(WCGActorLogic _caster, WCGActorLogic _target, _AWCGBasicBothCondition _condition, long _timeline)
  {
    var condition = _condition as WCGConditionResCompare;
    // Both sides are variable results evaluated with the same caster, target and timeline. The
    // comparison is therefore between two computed formulas rather than between two actors.
    float value = WCGSingleton<WCGVariableDeal>.instance.CalculateVariableResult(_caster, _target, condition.CompareDealer, null, _timeline);
    float targetValue = WCGSingleton<WCGVariableDeal>.instance.CalculateVariableResult(_caster, _target, condition.CompareTargetDealer, null, _timeline);
    // The floats are compared directly. EQUAL is exact, and an unrecognised CompareResult returns
    // false.
    if (condition.CompareResult == EWCGCompareResult.BIG)
      return value > targetValue;
    if (condition.CompareResult == EWCGCompareResult.BIG_E)
      return value >= targetValue;
    if (condition.CompareResult == EWCGCompareResult.EQUAL)
      return value == targetValue;
    if (condition.CompareResult == EWCGCompareResult.SMA)
      return value < targetValue;
    if (condition.CompareResult == EWCGCompareResult.SMA_E)
      return value <= targetValue;
    return false;
  }
}

public class CondValueCompareDealer : BothConditionDealer
{
  /// <summary>
  /// Tolerance used by every branch below: two values whose difference is at most 1E-06 count as
  /// equal.
  /// </summary>
  private const double esp = 1E-06;

  public override EWCGBothConditionType conditionType
  {
    get
    {
      return EWCGBothConditionType.V_COMP;
    }
  }

  public override bool IsEnable(WCGActorLogic _caster, WCGActorLogic _target, _AWCGBasicBothCondition _condition, long _timeline)
  {
    WCGConditionValueCompare condition = _condition as WCGConditionValueCompare;
    WCGActorLogic target = WCGBattleCommon.GetTarget(_caster, _target, condition.CompareType);
    WCGActorLogic compareTarget = WCGBattleCommon.GetTarget(_caster, _target, condition.CompareTargetType);
    float value = target.GetValue(condition.CompareValueType);
    float targetValue = compareTarget.GetValue(condition.CompareValueType);
    // EQUAL passes when the absolute difference is within esp. For example, 1.0000005 against 1.0
    // passes.
    if (condition.CompareResult == EWCGCompareResult.EQUAL)
      return (double) Mathf.Abs(value - targetValue) <= esp;
    // BIG needs value to be larger by more than esp, so 1.0000005 against 1.0 is not BIG. BIG_E
    // accepts any larger value, or one within esp.
    if (condition.CompareResult == EWCGCompareResult.BIG)
    {
      if ((double) value > (double) targetValue)
        return (double) Mathf.Abs(value - targetValue) > esp;
      return false;
    }
    if (condition.CompareResult == EWCGCompareResult.BIG_E)
    {
      if ((double) value > (double) targetValue)
        return true;
      return (double) Mathf.Abs(value - targetValue) <= esp;
    }
    // SMA and SMA_E mirror BIG and BIG_E with the direction reversed.
    if (condition.CompareResult == EWCGCompareResult.SMA)
    {
      if ((double) value < (double) targetValue)
        return (double) Mathf.Abs(value - targetValue) > esp;
      return false;
    }
    if (condition.CompareResult == EWCGCompareResult.SMA_E)
    {
      if ((double) value < (double) targetValue)
        return true;
      return (double) Mathf.Abs(value - targetValue) <= esp;
    }
    return false;
  }
}

public class BufInsStkCompareDealer : BothConditionDealer
{
  public override EWCGBothConditionType conditionType
  {
    get
    {
      return EWCGBothConditionType.BUF_INS_STK;
    }
  }

  public override bool IsEnable(WCGActorLogic _caster, WCGActorLogic _target, _AWCGBasicBothCondition _condition, long _timeline)
  {
    WCGConditionBufInsStk condition = _condition as WCGConditionBufInsStk;
    // target is the actor whose buff stacks are read. buffCaster is passed along with BuffID to
    // select which stacks count.
    WCGActorLogic target = WCGBattleCommon.GetTarget(_caster, _target, condition.bufActorType);
    WCGActorLogic buffCaster = WCGBattleCommon.GetTarget(_caster, _target, condition.insType);
    // A missing buffCaster logs an error with the selector value and fails the condition.
    if (buffCaster == null)
    {
      Debug.LogError("Buf判断条件目标丢失:" + condition.insType);
      return false;
    }
    // Passes when the layer count that target reports for BuffID and buffCaster lies within
    // RangeStack.
    return condition.RangeStack.inRange(target.GetBuffLayer(condition.BuffID, buffCaster));
  }
}

public class BufInsTypeStkCompareDealer : BothConditionDealer
{
  public override EWCGBothConditionType conditionType
  {
    get
    {
      return EWCGBothConditionType.BUF_INS_T_STK;
    }
  }

  public override bool IsEnable(WCGActorLogic _caster, WCGActorLogic _target, _AWCGBasicBothCondition _condition, long _timeline)
  {
    WCGConditionBufInsTypeStk condition = _condition as WCGConditionBufInsTypeStk;
    WCGActorLogic target = WCGBattleCommon.GetTarget(_caster, _target, condition.bufActorType);
    WCGActorLogic buffCaster = WCGBattleCommon.GetTarget(_caster, _target, condition.insType);
    if (buffCaster == null)
    {
      Debug.LogError("Buf判断条件目标丢失:" + condition.insType);
      return false;
    }
    // Same flow as the per-buff dealer, but the stack count comes from the buff group TypeID
    // instead of a single buff id.
    return condition.RangeStack.inRange(target.GetBuffGroupStacks(condition.TypeID, buffCaster));
  }
}

public class BelongDealer : BothConditionDealer
{
  public override EWCGBothConditionType conditionType
  {
    get
    {
      return EWCGBothConditionType.BELONG;
    }
  }

  public override bool IsEnable(WCGActorLogic _caster, WCGActorLogic _target, _AWCGBasicBothCondition _condition, long _timeline)
  {
    WCGConditionBelong condition = _condition as WCGConditionBelong;
    WCGActorLogic target = WCGBattleCommon.GetTarget(_caster, _target, condition.CompareType);
    WCGActorLogic compareTarget = WCGBattleCommon.GetTarget(_caster, _target, condition.CompareTargetType);
    // Passes when compareTarget's Owner is the very same object as target. When Enable is false,
    // the result is inverted.
    if (condition.Enable)
      return object.ReferenceEquals(compareTarget.Owner, target);
    return !object.ReferenceEquals(compareTarget.Owner, target);
  }
}

public class RelationDealer : BothConditionDealer
{
  public override EWCGBothConditionType conditionType
  {
    get
    {
      return EWCGBothConditionType.RELATION;
    }
  }

  public override bool IsEnable(WCGActorLogic _caster, WCGActorLogic _target, _AWCGBasicBothCondition _condition, long _timeline)
  {
    WCGConditionRelation condition = _condition as WCGConditionRelation;
    // Uses the caster and target exactly as given, with no selector. The relationship test itself
    // lives in WCGBattleCommon.IsRelationship.
    return WCGBattleCommon.IsRelationship(_caster, _target, condition.RelationShip);
  }
}

public class ValueRangeSeniorDealer : BothConditionDealer
{
  public override EWCGBothConditionType conditionType
  {
    get
    {
      return EWCGBothConditionType.V_RNG_S;
    }
  }

  public override bool IsEnable(WCGActorLogic _caster, WCGActorLogic _target, _AWCGBasicBothCondition _condition, long _timeline)
  {
    WCGConditionValueRangeSenior condition = _condition as WCGConditionValueRangeSenior;
    // A null selected actor fails the condition before any variable is evaluated.
    WCGActorLogic target = WCGBattleCommon.GetTarget(_caster, _target, condition.compTargetType);
    if (target == null)
      return false;
    float value = target.GetValue(condition.ValueType);
    // The bounds are recomputed on every call from variables, so they can depend on the caster,
    // the target and the timeline. The actor's value is then tested against them with
    // WCGFloatRange.inRange.
    float paramMin = WCGSingleton<WCGVariableDeal>.instance.CalculateVariableResult(_caster, _target, condition.variableMin, null, _timeline);
    float paramMax = WCGSingleton<WCGVariableDeal>.instance.CalculateVariableResult(_caster, _target, condition.variableMax, null, _timeline);
    return WCGFloatRange.inRange(value, paramMin, paramMax);
  }
}
