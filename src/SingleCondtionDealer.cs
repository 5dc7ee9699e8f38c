/*
 * Each class below decides one kind of single condition for an actor. It reports the condition
 * type it serves and, given the actor and the condition data, casts that data to its own condition
 * class and returns whether it holds. WCGSingleConditionDealerMgr keeps one instance per type and
 * routes each call here. Most tests read the actor's reference data, properties, values, buffs or
 * skills. The range families scan nearby actors from the battle's area manager and either stop at
 * the first match or count matches against a range. Lists taken with popActorList are handed back
 * through pushBackActorList, most of them in a finally block.
 */
using System.Collections.Generic;

/// <summary>
/// Base type for every dealer. conditionType is the key under which the manager stores the
/// instance, so two dealers returning the same value would replace one another.
/// </summary>
public abstract class SingleCondtionDealer
{
    public abstract EWCGSingleConditionType conditionType { get; }

    /// <summary>
    /// Returns whether the condition holds for _actor. Implementations cast _condition with as, so
    /// it must be of the class matching conditionType. The variable info and timeline matter only
    /// to dealers that pass them to nested checks or variable formulas.
    /// </summary>
    public abstract bool isEnable(WCGActorLogic _actor, _AWCGBasicSingleCondition _condition, WCGEffectVariableInfo _variableInfo, long _timeline);

    protected SingleCondtionDealer() 
    {

    }
}
/// <summary>
/// Reads _actor.AI at condition.Index and tests that entry against condition.Range.
/// </summary>
public class AIValueRangeDealer : SingleCondtionDealer
{
    public AIValueRangeDealer()
    {

    }

    public override EWCGSingleConditionType conditionType
    {
        get { return EWCGSingleConditionType.AI_V_RNG; }
    }

    public override bool isEnable(WCGActorLogic _actor, _AWCGBasicSingleCondition _condtion, WCGEffectVariableInfo _variableInfo, long _timeline)
    {
        WCGConditionAIValueRange condition = _condtion as WCGConditionAIValueRange;
        return condition.Range.inRange(_actor.AI[condition.Index]);
    }
}
/// <summary>
/// Holds as soon as one nearby actor passes every filter: it is selectable, its move type is in the
/// condition's bit mask, it is alive, it stands in the wanted relation to this actor, and it is
/// within reach.
/// </summary>
public class RangeDealer : SingleCondtionDealer
{
    public RangeDealer()
    {
        
    }

    public override EWCGSingleConditionType conditionType
    {
        get { return EWCGSingleConditionType.RANGE; }
    }

    public override bool isEnable(WCGActorLogic _actor, _AWCGBasicSingleCondition _condtion, WCGEffectVariableInfo _variableInfo, long _timeline)
    {
        LANRARIAConditionRange condition = _condtion as LANRARIAConditionRange;
        // Reach is the condition's range plus the actor's LOCK_RANGE property, divided by 100 with
        // integer division: 500 plus 250 gives 7, and any total under 100 gives 0.
        int _range = (condition.Range + DLCommon.toInt(_actor.GetProperty(EWCGPropertyType.LOCK_RANGE))) / 100;

        // The area query only gathers candidates around the centre; each one is still checked with
        // IsInSqrRange below.
        List<WCGActorLogic> targetActorList = _actor.BelongTeam.BattleMgr.areaMgr.getActorList(_actor.CenterPos, _range);
        int _targetActorCount = targetActorList.Count;
        // Computed once outside the loop; a reach of 7 gives 49, and it is passed together with
        // the plain reach to IsInSqrRange.
        int _radiusSqr = _range * _range;
        DLMapPos _centerPos = _actor.CenterPos;
        WCGActorLogic _tmpTargetActor = null;
        for (int index = 0; index < _targetActorCount; index++)
        {
            _tmpTargetActor = targetActorList[index];
            // Unselectable actors are skipped before any other test; the RangeAll dealers below
            // leave this check out.
            if (_tmpTargetActor.CannotSelect())
            {
                continue;
            }

            // Move types are tested as bit flags: move_type 2 becomes 1 << 2 = 4, so
            // condition.MoveType must have bit 2 set, as 5 or 6 do but 3 does not.
            int _tmpMoveType = 1 << (int)_tmpTargetActor.ActorRef.move_type;
            // && short-circuits, so the relation and distance tests run only for alive actors of a
            // matching move type.
            if ((condition.MoveType & _tmpMoveType) != 0 && !_tmpTargetActor.IsDeath() && WCGBattleCommon.IsRelationship(_actor, _tmpTargetActor, condition.RelationType) && WCGBattleCommon.IsInSqrRange(_centerPos, _tmpTargetActor.CenterPos, _range, _radiusSqr))
            {
                return true;
            }
        }
        return false;
    }
}
/// <summary>
/// Holds when some selectable, alive neighbour of the given relation within reach also meets the
/// nested single-actor conditions. Those are checked on that neighbour alone, with the caller's
/// variable info and timeline.
/// </summary>
public class RangeConditionSDealer : SingleCondtionDealer
{
    public RangeConditionSDealer()
    {
        
    }

    public override EWCGSingleConditionType conditionType
    {
        get { return EWCGSingleConditionType.RNG_S_COND; }
    }

    public override bool isEnable(WCGActorLogic _actor, _AWCGBasicSingleCondition _condition, WCGEffectVariableInfo _variableInfo, long _timeline)
    {
        LANRARIAConditionRangeConditionS condition = _condition as LANRARIAConditionRangeConditionS;
        int _range = (condition.Range + DLCommon.toInt(_actor.GetProperty(EWCGPropertyType.LOCK_RANGE))) / 100;

        // popActorList lends a list that has to go back through pushBackActorList; the finally
        // block does that on every exit, including the early return true and any exception.
        List<WCGActorLogic> targetActorList = _actor.BelongTeam.BattleMgr.areaMgr.popActorList(_actor.CenterPos, _range);
        try
        {
            int _targetActorCount = targetActorList.Count;
            int _radiusSqr = _range * _range;
            DLMapPos _centerPos = _actor.CenterPos;
            WCGActorLogic _tmpTargetActor = null;
            for (int index = 0; index < _targetActorCount; index++)
            {
                _tmpTargetActor = targetActorList[index];
                if (_tmpTargetActor.CannotSelect())
                {
                    continue;
                }
                if (!_tmpTargetActor.IsDeath() && WCGBattleCommon.IsRelationship(_actor, _tmpTargetActor, condition.RelationType) && WCGBattleCommon.IsInSqrRange(_centerPos, _tmpTargetActor.CenterPos, _range, _radiusSqr))
                {
                    // The nested conditions are evaluated only after the cheaper filters passed,
                    // with the neighbour as their subject.
                    if (WCGSingleton<WCGSingleConditionDealerMgr>.instance.IsEnable(condition.ConditionList, _tmpTargetActor, _variableInfo, _timeline))
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        finally
        {
            _actor.BelongTeam.BattleMgr.pushBackActorList(targetActorList);
            targetActorList = null;
        }
    }
}

/// <summary>
/// Same scan as RangeConditionSDealer, but each candidate is judged together with this actor by the
/// both-condition manager, which gets the pair and the timeline but not the variable info.
/// </summary>
public class RangeConditionDealer : SingleCondtionDealer
{
    public RangeConditionDealer()
    {
        
    }

    public override EWCGSingleConditionType conditionType
    {
        get { return EWCGSingleConditionType.RNG_D_COND; }
    }

	public override bool isEnable(WCGActorLogic _actor, _AWCGBasicSingleCondition _condtion, WCGEffectVariableInfo _variableInfo, long _timeline)
	{
		LANRARIAConditionRangeCondition condition = _condtion as LANRARIAConditionRangeCondition;
        int _range = (condition.Range + DLCommon.toInt(_actor.GetProperty(EWCGPropertyType.LOCK_RANGE))) / 100;

		List<WCGActorLogic> targetActorList = _actor.BelongTeam.BattleMgr.areaMgr.popActorList(_actor.CenterPos, _range);
		try
		{
			int _targetActorCount = targetActorList.Count;
            int _radiusSqr = _range * _range;
            DLMapPos _centerPos =_actor.CenterPos;
            WCGActorLogic _tmpTargetActor = null;
			for (int index = 0; index < _targetActorCount; index++)
			{
			    _tmpTargetActor = targetActorList[index];
                if (_tmpTargetActor.CannotSelect())
                {
                    continue;
                }
				if (!_tmpTargetActor.IsDeath() && WCGBattleCommon.IsRelationship(_actor, _tmpTargetActor, condition.RelationType) && WCGBattleCommon.IsInSqrRange(_centerPos, _tmpTargetActor.CenterPos, _range, _radiusSqr))
				{
					if (WCGSingleton<WCGBothConditionDealerMgr>.instance.IsEnable(_actor, _tmpTargetActor, condition.ConditionList, _timeline))
					{
						return true;
					}
				}
			}
			return false;
		}
		finally
		{
			_actor.BelongTeam.BattleMgr.pushBackActorList(targetActorList);
			targetActorList = null;
		}
	}
}

/// <summary>
/// Counts the in-range neighbours that meet the nested single-actor conditions instead of stopping
/// at the first, then holds when that count lies in condition.CountRange. For example, three
/// matches pass with a count range that includes 3.
/// </summary>
public class RangeNumberSDealer : SingleCondtionDealer
{
    public RangeNumberSDealer()
    {
        
    }

    public override EWCGSingleConditionType conditionType
    {
        get { return EWCGSingleConditionType.RNG_NUM_S_COND; }
    }

    public override bool isEnable(WCGActorLogic _actor, _AWCGBasicSingleCondition _condition, WCGEffectVariableInfo _variableInfo, long _timeline)
    {
        LANRARIAConditionRangeNumberS condition = _condition as LANRARIAConditionRangeNumberS;
        // Starts at zero, so with no neighbour in reach the count range is still asked about 0.
        int targetCondCount = 0;
        int _range = (condition.Range + DLCommon.toInt(_actor.GetProperty(EWCGPropertyType.LOCK_RANGE))) / 100;

        List<WCGActorLogic> targetActorList = _actor.BelongTeam.BattleMgr.areaMgr.popActorList(_actor.CenterPos, _range);

        try
        {
            int _targetActorCount = targetActorList.Count;
            int _radiusSqr = _range * _range;
            DLMapPos _centerPos =_actor.CenterPos;
            WCGActorLogic _tmpTargetActor = null;
            for (int index = 0; index < _targetActorCount; index++)
            {
                _tmpTargetActor = targetActorList[index];
                if (_tmpTargetActor.CannotSelect())
                {
                    continue;
                }

                if (!_tmpTargetActor.IsDeath() && WCGBattleCommon.IsRelationship(_actor, _tmpTargetActor, condition.RelationType) && WCGBattleCommon.IsInSqrRange(_centerPos, _tmpTargetActor.CenterPos, _range, _radiusSqr))
                {
                    if (WCGSingleton<WCGSingleConditionDealerMgr>.instance.IsEnable(condition.ConditionList, _tmpTargetActor, _variableInfo, _timeline))
                    {
                        targetCondCount = targetCondCount + 1;
                    }
                }
            }
        }
        finally
        {
            // The list goes back in finally, and the count is tested only after that, outside the
            // try.
            _actor.BelongTeam.BattleMgr.pushBackActorList(targetActorList);
            targetActorList = null;
        }
        return condition.CountRange.inRange(targetCondCount);
    }
}

/// <summary>
/// Counting form of RangeConditionDealer: each in-range neighbour is checked together with this
/// actor by the both-condition manager and counted on success.
/// </summary>
public class RangeNumberDealer : SingleCondtionDealer
{
	public RangeNumberDealer()
	{

	}

	public override EWCGSingleConditionType conditionType
	{
		get { return EWCGSingleConditionType.RNG_NUM_D_COND; }
	}

	public override bool isEnable(WCGActorLogic _actor, _AWCGBasicSingleCondition _condtion, WCGEffectVariableInfo _variableInfo, long _timeline)
	{
		LANRARIAConditionRangeNumber condition = _condtion as LANRARIAConditionRangeNumber;
		int targetCondCount = 0;
        int _range = (condition.Range + DLCommon.toInt(_actor.GetProperty(EWCGPropertyType.LOCK_RANGE))) / 100;

		List<WCGActorLogic> targetActorList = _actor.BelongTeam.BattleMgr.areaMgr.popActorList(_actor.CenterPos, _range);
        int _targetActorCount = targetActorList.Count;
        int _radiusSqr = _range * _range;
        DLMapPos _centerPos = _actor.CenterPos;
        WCGActorLogic _tmpTargetActor = null;
		for (int index = 0; index < _targetActorCount; index++)
		{
			_tmpTargetActor = targetActorList[index];
			if (_tmpTargetActor.CannotSelect())
			{
				continue;
			}
			if (!_tmpTargetActor.IsDeath() && WCGBattleCommon.IsRelationship(_actor, _tmpTargetActor, condition.RelationType) && WCGBattleCommon.IsInSqrRange(_centerPos, _tmpTargetActor.CenterPos, _range, _radiusSqr))
			{
				if (WCGSingleton<WCGBothConditionDealerMgr>.instance.IsEnable(_actor, _tmpTargetActor, condition.CondtionList, _timeline))
				{
					targetCondCount = targetCondCount + 1;
				}
			}
		}
		// The borrowed list is handed back before the count is tested.
		_actor.BelongTeam.BattleMgr.pushBackActorList(targetActorList);
        targetActorList = null;
		return condition.CountRange.inRange(targetCondCount);
	}
}
/// <summary>
/// Like RangeDealer, move-type bit test included, but without the CannotSelect skip, so
/// unselectable actors that are alive and in reach can satisfy it.
/// </summary>
public class RangeAllDealer : SingleCondtionDealer
{
    public RangeAllDealer()
    {
        
    }

    public override EWCGSingleConditionType conditionType
    {
        get { return EWCGSingleConditionType.RALL; }
    }

    public override bool isEnable(WCGActorLogic _actor, _AWCGBasicSingleCondition _condtion, WCGEffectVariableInfo _variableInfo, long _timeline)
    {
        LANRARIAConditionRangeAll condition = _condtion as LANRARIAConditionRangeAll;
        int _range = (condition.Range + DLCommon.toInt(_actor.GetProperty(EWCGPropertyType.LOCK_RANGE))) / 100;
        List<WCGActorLogic> targetActorList = _actor.BelongTeam.BattleMgr.areaMgr.getActorList(_actor.CenterPos, _range);
        int _targetActorCount = targetActorList.Count;
        int _radiusSqr = _range * _range;
        DLMapPos _centerPos = _actor.CenterPos;
        WCGActorLogic _tmpTargetActor = null;
        for (int index = 0; index < _targetActorCount; index++)
        {
            _tmpTargetActor = targetActorList[index];
            int _tmpMoveType = 1 << (int)_tmpTargetActor.ActorRef.move_type;
            if ((condition.MoveType & _tmpMoveType) != 0 && !_tmpTargetActor.IsDeath() && WCGBattleCommon.IsRelationship(_actor, _tmpTargetActor, condition.RelationType) && WCGBattleCommon.IsInSqrRange(_centerPos, _tmpTargetActor.CenterPos, _range, _radiusSqr))
            {
                return true;
            }
        }
        return false;
    }
}

/// <summary>
/// Like RangeConditionSDealer without the CannotSelect skip: any alive neighbour of the relation in
/// reach may meet the nested single-actor conditions.
/// </summary>
public class RangeAllConditionSDealer : SingleCondtionDealer
{
    public RangeAllConditionSDealer()
    {
        
    }

    public override EWCGSingleConditionType conditionType
    {
        get { return EWCGSingleConditionType.RALL_S_COND; }
    }

    public override bool isEnable(WCGActorLogic _actor, _AWCGBasicSingleCondition _condition, WCGEffectVariableInfo _variableInfo, long _timeline)
    {
        LANRARIAConditionRangeAllConditionS condition = _condition as LANRARIAConditionRangeAllConditionS;
        int _range = (condition.Range + DLCommon.toInt(_actor.GetProperty(EWCGPropertyType.LOCK_RANGE))) / 100;

        List<WCGActorLogic> targetActorList = _actor.BelongTeam.BattleMgr.areaMgr.popActorList(_actor.CenterPos, _range);
        try
        {
            int _targetActorCount = targetActorList.Count;
            int _radiusSqr = _range * _range;
            DLMapPos _centerPos = _actor.CenterPos;
            WCGActorLogic _tmpTargetActor = null;
            for (int index = 0; index < _targetActorCount; index++)
            {
                _tmpTargetActor = targetActorList[index];
                if (!_tmpTargetActor.IsDeath() && WCGBattleCommon.IsRelationship(_actor, _tmpTargetActor, condition.RelationType) && WCGBattleCommon.IsInSqrRange(_centerPos, _tmpTargetActor.CenterPos, _range, _radiusSqr))
                {
                    if (WCGSingleton<WCGSingleConditionDealerMgr>.instance.IsEnable(condition.ConditionList, _tmpTargetActor, _variableInfo, _timeline))
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        finally
        {
            _actor.BelongTeam.BattleMgr.pushBackActorList(targetActorList);
            targetActorList = null;
        }
    }
}

/// <summary>
/// Like RangeConditionDealer without the CannotSelect skip: any alive neighbour of the relation in
/// reach is judged together with this actor.
/// </summary>
public class RangeAllConditionDealer : SingleCondtionDealer
{
    public RangeAllConditionDealer()
    {
        
    }

    public override EWCGSingleConditionType conditionType
    {
        get { return EWCGSingleConditionType.RALL_D_COND; }
    }

    public override bool isEnable(WCGActorLogic _actor, _AWCGBasicSingleCondition _condtion, WCGEffectVariableInfo _variableInfo, long _timeline)
    {
        LANRARIAConditionRangeAllCondition condition = _condtion as LANRARIAConditionRangeAllCondition;
        int _range = (condition.Range + DLCommon.toInt(_actor.GetProperty(EWCGPropertyType.LOCK_RANGE))) / 100;

        List<WCGActorLogic> targetActorList = _actor.BelongTeam.BattleMgr.areaMgr.popActorList(_actor.CenterPos, _range);
        try
        {
            int _targetActorCount = targetActorList.Count;
            int _radiusSqr = _range * _range;
            DLMapPos _centerPos = _actor.CenterPos;
            WCGActorLogic _tmpTargetActor = null;
            for (int index = 0; index < _targetActorCount; index++)
            {
                _tmpTargetActor = targetActorList[index];
                if (!_tmpTargetActor.IsDeath() && WCGBattleCommon.IsRelationship(_actor, _tmpTargetActor, condition.RelationType) && WCGBattleCommon.IsInSqrRange(_centerPos, _tmpTargetActor.CenterPos, _range, _radiusSqr))
                {
                    if (WCGSingleton<WCGBothConditionDealerMgr>.instance.IsEnable(_actor, _tmpTargetActor, condition.ConditionList, _timeline))
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        finally
        {
            _actor.BelongTeam.BattleMgr.pushBackActorList(targetActorList);
            targetActorList = null;
        }
    }
}

/// <summary>
/// Counting form of RangeAllConditionSDealer; unselectable neighbours are counted too when they
/// meet the nested conditions.
/// </summary>
public class RangeAllNumberSDealer : SingleCondtionDealer
{
    public RangeAllNumberSDealer()
    {
        
    }

    public override EWCGSingleConditionType conditionType
    {
        get { return EWCGSingleConditionType.RALL_NUM_S_COND; }
    }

    public override bool isEnable(WCGActorLogic _actor, _AWCGBasicSingleCondition _condition, WCGEffectVariableInfo _variableInfo, long _timeline)
    {
        LANRARIAConditionRangeAllNumberS condition = _condition as LANRARIAConditionRangeAllNumberS;
        int targetCondCount = 0;
        int _range = (condition.Range + DLCommon.toInt(_actor.GetProperty(EWCGPropertyType.LOCK_RANGE))) / 100;

        List<WCGActorLogic> targetActorList = _actor.BelongTeam.BattleMgr.areaMgr.popActorList(_actor.CenterPos, _range);

        try
        {
            int _targetActorCount = targetActorList.Count;
            int _radiusSqr = _range * _range;
            DLMapPos _centerPos = _actor.CenterPos;
            WCGActorLogic _tmpTargetActor = null;
            for (int index = 0; index < _targetActorCount; index++)
            {
                _tmpTargetActor = targetActorList[index];
                if (!_tmpTargetActor.IsDeath() && WCGBattleCommon.IsRelationship(_actor, _tmpTargetActor, condition.RelationType) && WCGBattleCommon.IsInSqrRange(_centerPos, _tmpTargetActor.CenterPos, _range, _radiusSqr))
                {
                    if (WCGSingleton<WCGSingleConditionDealerMgr>.instance.IsEnable(condition.ConditionList, _tmpTargetActor, _variableInfo, _timeline))
                    {
                        targetCondCount = targetCondCount + 1;
                    }
                }
            }
        }
        finally
        {
            _actor.BelongTeam.BattleMgr.pushBackActorList(targetActorList);
            targetActorList = null;
        }
        return condition.CountRange.inRange(targetCondCount);
    }
}

/// <summary>
/// Counting form of RangeAllConditionDealer; the borrowed list goes back in finally before the
/// count is tested against condition.CountRange.
/// </summary>
public class RangeAllNumberDealer : SingleCondtionDealer
{
    public RangeAllNumberDealer()
    {
        
    }

    public override EWCGSingleConditionType conditionType
    {
        get { return EWCGSingleConditionType.RALL_NUM_D_COND; }
    }

    public override bool isEnable(WCGActorLogic _actor, _AWCGBasicSingleCondition _condtion, WCGEffectVariableInfo _variableInfo, long _timeline)
    {
        LANRARIAConditionRangeAllNumber condition = _condtion as LANRARIAConditionRangeAllNumber;
        int targetCondCount = 0;
        int _range = (condition.Range + DLCommon.toInt(_actor.GetProperty(EWCGPropertyType.LOCK_RANGE))) / 100;

        List<WCGActorLogic> targetActorList = _actor.BelongTeam.BattleMgr.areaMgr.popActorList(_actor.CenterPos, _range);

        try
        {
            int _targetActorCount = targetActorList.Count;
            int _radiusSqr = _range * _range;
            DLMapPos _centerPos = _actor.CenterPos;
            WCGActorLogic _tmpTargetActor = null;
            for (int index = 0; index < _targetActorCount; index++)
            {
                _tmpTargetActor = targetActorList[index];
                if (!_tmpTargetActor.IsDeath() && WCGBattleCommon.IsRelationship(_actor, _tmpTargetActor, condition.RelationType) && WCGBattleCommon.IsInSqrRange(_centerPos, _tmpTargetActor.CenterPos, _range, _radiusSqr))
                {
                    if (WCGSingleton<WCGBothConditionDealerMgr>.instance.IsEnable(_actor, _tmpTargetActor, condition.CondtionList, _timeline))
                    {
                        targetCondCount = targetCondCount + 1;
                    }
                }
            }
        }
        finally
        {
            _actor.BelongTeam.BattleMgr.pushBackActorList(targetActorList);
            targetActorList = null;
        }
        return condition.CountRange.inRange(targetCondCount);
    }
}
/// <summary>
/// Looks the skill up by id and level and returns its own cooldown check. A missing skill logs an
/// error with the actor's reference id and counts as not met.
/// </summary>
public class SkillCDDealer : SingleCondtionDealer
{
    public SkillCDDealer()
    {
        
    }
    public override EWCGSingleConditionType conditionType
    {
        get { return EWCGSingleConditionType.SK_OK; }
    }

    public override bool isEnable(WCGActorLogic _actor, _AWCGBasicSingleCondition _condtion, WCGEffectVariableInfo _variableInfo, long _timeline)
    {
        WCGConditionSkillCD condition = _condtion as WCGConditionSkillCD;
        ActorSkillObj skill = _actor.SkillMgr.GetCastSkillInfo(condition.SkillID, condition.SkillLevel);
        if (skill == null)
        {
            UnityEngine.Debug.LogError(_actor.ActorRef.id + "技能信息为空:" + condition.SkillID + ":" + condition.SkillLevel);
            return false;
        }
        return skill.checkCD();
    }
}
/// <summary>
/// Picks the skill by its position in the actor's level skill list instead of by id, then asks it
/// about its cooldown.
/// </summary>
public class SkillIndexCDDealer : SingleCondtionDealer
{
	public SkillIndexCDDealer()
	{
        
	}
	public override EWCGSingleConditionType conditionType
	{
		get { return EWCGSingleConditionType.SK_IDX_OK; }
	}

	public override bool isEnable(WCGActorLogic _actor, _AWCGBasicSingleCondition _condtion, WCGEffectVariableInfo _variableInfo, long _timeline)
	{
		WCGConditionSkillIndexCD condition = _condtion as WCGConditionSkillIndexCD;
		// SkillIdx counts from 1: with four skills, index 4 reads element 3, while index 5 is
		// rejected here with an error log and a false result.
		if (condition.SkillIdx > _actor.ActorLevel.skillIdList.Count)
		{
			UnityEngine.Debug.LogError("对象Id: " + _actor.ActorRef.id + " 等级: " + _actor.ActorLevel.level + " 技能 索引超过最大范围:" + condition.SkillIdx);
			return false;
		}
		long skillId = _actor.ActorLevel.skillIdList[condition.SkillIdx - 1];
		// The skill found by index is looked up with level 0; a null result is logged with the
		// index and id and counts as not met.
		ActorSkillObj skill = _actor.SkillMgr.GetCastSkillInfo(skillId, 0);
		if (skill == null)
		{
			UnityEngine.Debug.LogError("对象Id: " + _actor.ActorRef.id + " 等级: " + _actor.ActorLevel.level + " 技能信息为空 索引:" + condition.SkillIdx + "技能id:" + skillId);
			return false;
		}
		else
		{
			return skill.checkCD();
		}
	}
}

/// <summary>
/// Tests the actor value chosen by condition.ValueType against a fixed range from the condition
/// data.
/// </summary>
public class ValueRangeDealer : SingleCondtionDealer
{
    public ValueRangeDealer()
    {
        
    }
    public override EWCGSingleConditionType conditionType
    {
        get { return EWCGSingleConditionType.V_RNG; }
    }

    public override bool isEnable(WCGActorLogic _actor, _AWCGBasicSingleCondition _condtion, WCGEffectVariableInfo _variableInfo, long _timeline)
    {
        WCGConditionValueRange condition = _condtion as WCGConditionValueRange;
        return condition.ValueRange.inRange(_actor.GetValue(condition.ValueType));
    }
}

/// <summary>
/// Like ValueRangeDealer, but both bounds are worked out at call time from variable formulas. This
/// actor fills both sides of the calculation, along with the caller's variable info and timeline.
/// </summary>
public class SingleValueRangeSeniorDealer : SingleCondtionDealer
{
    public SingleValueRangeSeniorDealer()
    {
    }

    public override EWCGSingleConditionType conditionType
    {
        get { return EWCGSingleConditionType.V_RNG_S; }
    }

    public override bool isEnable(WCGActorLogic _actor, _AWCGBasicSingleCondition _condtion, WCGEffectVariableInfo _variableInfo, long _timeline)
    {
        WCGConditionSingleValueRangeSenior condition = _condtion as WCGConditionSingleValueRangeSenior;
        float value = _actor.GetValue(condition.ValueType);
        float min = WCGSingleton<WCGVariableDeal>.instance.CalculateVariableResult(_actor, _actor, condition.variableMin, _variableInfo, _timeline);
        float max = WCGSingleton<WCGVariableDeal>.instance.CalculateVariableResult(_actor, _actor, condition.variableMax, _variableInfo, _timeline);
        return WCGFloatRange.inRange(value, min, max);
    }
}
/// <summary>
/// Tests one property of the actor, read as a float, against condition.PropertyRange.
/// </summary>
public class ProRangeDealer : SingleCondtionDealer
{
    public ProRangeDealer()
    {

    }
    public override EWCGSingleConditionType conditionType
    {
        get { return EWCGSingleConditionType.P_RNG; }
    }

    public override bool isEnable(WCGActorLogic _actor, _AWCGBasicSingleCondition _condition, WCGEffectVariableInfo _variableInfo, long _timeline)
    {
        LANRARIAConditionProRange condition = _condition as LANRARIAConditionProRange;
        float value = _actor.GetProperty(condition.PropertyType);
        return condition.PropertyRange.inRange(value);
    }
}
/// <summary>
/// Actor types are matched as bit flags: actor_type 3 becomes 8, so condition.ActorType must
/// include bit 3.
/// </summary>
public class ActorTypeDealer : SingleCondtionDealer
{
    public ActorTypeDealer()
    {

    }
    public override EWCGSingleConditionType conditionType
    {
        get { return EWCGSingleConditionType.ACT_TYPE; }
    }

    public override bool isEnable(WCGActorLogic _actor, _AWCGBasicSingleCondition _condition, WCGEffectVariableInfo _variableInfo, long _timeline)
    {
        WCGConditionActorType condition = _condition as WCGConditionActorType;
        int _actorType = 1 << (int)_actor.ActorRef.actor_type;
        return (_actorType & condition.ActorType) != 0;
    }
}
/// <summary>
/// Returns false for a null actor before casting; the id test itself is left to the condition's
/// isIdInRange.
/// </summary>
public class ActorIdDealer : SingleCondtionDealer
{
    public ActorIdDealer()
    {

    }
    public override EWCGSingleConditionType conditionType
    {
        get { return EWCGSingleConditionType.ACT_ID; }
    }

    public override bool isEnable(WCGActorLogic _actor, _AWCGBasicSingleCondition _condition, WCGEffectVariableInfo _variableInfo, long _timeline)
    {
        if (_actor == null)
        {
            return false;
        }
        WCGConditionActorId condition = _condition as WCGConditionActorId;
        return condition.isIdInRange(_actor.ActorRef.id);
    }
}
/// <summary>
/// special_type is masked with the tag directly, without shifting. It holds when the two share at
/// least one set bit, as 6 &amp; 2 = 2 does.
/// </summary>
public class SpecialTag_T_Dealer : SingleCondtionDealer
{
    public SpecialTag_T_Dealer()
    {

    }
    public override EWCGSingleConditionType conditionType
    {
        get { return EWCGSingleConditionType.SPE_TAG_T; }
    }

    public override bool isEnable(WCGActorLogic _actor, _AWCGBasicSingleCondition _condition, WCGEffectVariableInfo _variableInfo, long _timeline)
    {
        WCGConditionSpecialTag_T condition = _condition as WCGConditionSpecialTag_T;
        return (_actor.ActorRef.special_type & condition.SpecialTag) != 0;
    }
}
/// <summary>
/// Negated form of SpecialTag_T_Dealer: holds only when the actor has none of the tag bits, so 5
/// &amp; 2 = 0 holds while 6 &amp; 2 does not.
/// </summary>
public class SpecialTag_F_Dealer : SingleCondtionDealer
{
    public SpecialTag_F_Dealer()
    {

    }
    public override EWCGSingleConditionType conditionType
    {
        get { return EWCGSingleConditionType.SPE_TAG_F; }
    }

    public override bool isEnable(WCGActorLogic _actor, _AWCGBasicSingleCondition _condition, WCGEffectVariableInfo _variableInfo, long _timeline)
    {
        WCGConditionSpecialTag_F condition = _condition as WCGConditionSpecialTag_F;
        return (_actor.ActorRef.special_type & condition.SpecialTag) == 0;
    }
}
/// <summary>
/// The unit type is shifted into a single bit first, so actor_unit_type 1 gives 2 and needs bit 1
/// in condition.unitType.
/// </summary>
public class UnitTyp_T_Dealer : SingleCondtionDealer
{
    public UnitTyp_T_Dealer()
    {
        
    }
    public override EWCGSingleConditionType conditionType
    {
        get { return EWCGSingleConditionType.UNIT_TYP_T; }
    }

    public override bool isEnable(WCGActorLogic _actor, _AWCGBasicSingleCondition _condition, WCGEffectVariableInfo _variableInfo, long _timeline)
    {
        WCGConditionUnitTyp_T condition = _condition as WCGConditionUnitTyp_T;
        int unitType = 1 << ((int)_actor.ActorRef.actor_unit_type);
        return (unitType & condition.unitType) != 0;
    }
}
/// <summary>
/// Holds when the actor's unit type bit is absent from condition.unitType, the complement of
/// UnitTyp_T_Dealer for the same mask.
/// </summary>
public class UnitTyp_F_Dealer : SingleCondtionDealer
{
    public UnitTyp_F_Dealer()
    {
        
    }
    public override EWCGSingleConditionType conditionType
    {
        get { return EWCGSingleConditionType.UNIT_TYP_F; }
    }

    public override bool isEnable(WCGActorLogic _actor, _AWCGBasicSingleCondition _condition, WCGEffectVariableInfo _variableInfo, long _timeline)
    {
        WCGConditionUnitTyp_F condition = _condition as WCGConditionUnitTyp_F;
        int unitType = 1 << ((int)_actor.ActorRef.actor_unit_type);
        return (unitType & condition.unitType) == 0;
    }
}
/// <summary>
/// Holds only on an exact match between the condition's race id and the actor's raceId.
/// </summary>
public class RaceIDDealer : SingleCondtionDealer 
{
    public RaceIDDealer()
    {

    }
    public override EWCGSingleConditionType conditionType
    {
        get { return EWCGSingleConditionType.RACE_ID; }
    }

    public override bool isEnable(WCGActorLogic _actor, _AWCGBasicSingleCondition _condition, WCGEffectVariableInfo _variableInfo, long _timeline)
    {
        LANRARIAConditionRaceID condition = _condition as LANRARIAConditionRaceID;
        return condition.RaceID == _actor.ActorRef.raceId;
    }
}
/// <summary>
/// Reads the level from the actor's team rather than the actor, so all actors of one team get the
/// same answer.
/// </summary>
public class CityLevelDealer : SingleCondtionDealer
{
    public CityLevelDealer()
    {

    }
    public override EWCGSingleConditionType conditionType
    {
        get { return EWCGSingleConditionType.CITY_LV; }
    }

    public override bool isEnable(WCGActorLogic _actor, _AWCGBasicSingleCondition _condition, WCGEffectVariableInfo _variableInfo, long _timeline)
    {
        LANRARIAConditionCityLevel condition = _condition as LANRARIAConditionCityLevel;
        return condition.RangeLevel.inRange(_actor.BelongTeam.mainCityLvl);
    }
}
/// <summary>
/// Same move-type bit test the range dealers use, applied to this actor itself.
/// </summary>
public class MoveTypeDealer : SingleCondtionDealer
{
    public MoveTypeDealer()
    {
        
    }
    public override EWCGSingleConditionType conditionType
    {
        get { return EWCGSingleConditionType.MOVE_TYPE; }
    }

    public override bool isEnable(WCGActorLogic _actor, _AWCGBasicSingleCondition _condition, WCGEffectVariableInfo _variableInfo, long _timeline)
    {
        LANRARIAConditionMoveType condition = _condition as LANRARIAConditionMoveType;
        int moveType = 1 << ((int)_actor.ActorRef.move_type);
        return (condition.MoveType & moveType) != 0;
    }
}
/// <summary>
/// Holds when the layer count GetBuffLayer reports for the given buff on the actor lies in
/// condition.RangeStack.
/// </summary>
public class BuffStackDealer : SingleCondtionDealer
{
    public BuffStackDealer()
    {
        
    }
    public override EWCGSingleConditionType conditionType
    {
        get { return EWCGSingleConditionType.BUF_STK; }
    }

    public override bool isEnable(WCGActorLogic _actor, _AWCGBasicSingleCondition _condition, WCGEffectVariableInfo _variableInfo, long _timeline)
    {
        WCGConditionBuffStack condition = _condition as WCGConditionBuffStack;
        int stackCount = _actor.GetBuffLayer(condition.BuffID);
        return condition.RangeStack.inRange(stackCount);
    }
}
