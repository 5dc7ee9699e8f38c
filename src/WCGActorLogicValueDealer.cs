/*
 * Maps each EWCGValueType to a function that reads that number from a WCGActorLogic, so callers
 * fetch any actor stat as a long through one lookup. The shared instance fills an array in its
 * constructor, one slot per enum member, indexed by the enum's integer value. getValue calls the
 * function in the matching slot. Types with no registered function log an error and yield 0.
 */
using System;

public class WCGActorLogicValueDealer
{
	private static WCGActorLogicValueDealer _g_instance = new WCGActorLogicValueDealer();
	
	public static WCGActorLogicValueDealer instance
	{
		get
		{
			if (_g_instance == null)
			{
				_g_instance = new WCGActorLogicValueDealer();
			}
			return _g_instance;
		}
	}
	/// <summary>
	/// Slots for types that are never registered stay null.
	/// </summary>
	private Func<WCGActorLogic, long>[] _m_arrValueGetterArr;

	protected WCGActorLogicValueDealer ()
	{
		// Sizing by the member count assumes the enum values run from 0 without gaps; a value at
		// or past the count would index outside the array.
		int _count = GarvaFen.ALCommon.getEnumCount (typeof(EWCGValueType));
		_m_arrValueGetterArr = new Func<WCGActorLogic, long>[_count];
		_regDealer (EWCGValueType.Level, _actor => _actor.level);
		_regDealer (EWCGValueType.HP, _actor => _actor.valueMgr.HP);
		_regDealer (EWCGValueType.SP, _actor => _actor.valueMgr.SP);
		_regDealer (EWCGValueType.HPPer, _actor => _actor.valueMgr.HpPer);
		_regDealer (EWCGValueType.SPPer, _actor => _actor.valueMgr.SpPer);
		_regDealer (EWCGValueType.MaxHP, _actor => _actor.valueMgr.MaxHP);
		_regDealer (EWCGValueType.MaxSP, _actor => _actor.valueMgr.MaxSP);
		_regDealer (EWCGValueType.Attack, _actor => _actor.attack);
		_regDealer (EWCGValueType.POW, _actor => _actor.pow);
		_regDealer (EWCGValueType.Armor, _actor => _actor.armor);
		_regDealer (EWCGValueType.MAGIC_ARMOR, _actor => _actor.magic_armor);
		_regDealer (EWCGValueType.MOVE_SPEED, _actor => _actor.move_speed);
		_regDealer (EWCGValueType.RADIUS, _actor => _actor.radius);
		_regDealer (EWCGValueType.POS_X, _actor => _actor.CenterPos.x);
		_regDealer (EWCGValueType.POS_Z, _actor => _actor.CenterPos.z);
		// Only the sign of the facing is kept: a positive x gives 1, a negative one -1, and zero
		// gives 0.
		_regDealer (EWCGValueType.DIR_X, (_actor) =>
			{
				var val = _actor.Forward.x;
				return val == 0 ? 0 : val > 0 ? 1 : -1;
			});
		_regDealer (EWCGValueType.DIR_Z, (_actor) =>
			{
				var val = _actor.Forward.z;
				return val == 0 ? 0 : val > 0 ? 1 : -1;
			});
		_regDealer (EWCGValueType.MODEL_SCALE, _actor => _actor.modelScaleInt);
		_regDealer (EWCGValueType.WEIGHT, _actor => _actor.weight);
		_regDealer (EWCGValueType.OwnerDistance, (_actor) =>
			{
				// An actor with no owner reports a distance of 0.
				if (_actor.Owner == null)
				{
					return 0;
				}
				return DLMapPos.Distance(_actor.CenterPos,_actor.Owner.CenterPos).v;
			});
		_regDealer (EWCGValueType.ProduceTime, _actor => _actor.ActorLevel.produce_time);
		_regDealer (EWCGValueType.PatrolRadius, _actor => _actor.ActorRef.patrol_radius);
		_regDealer (EWCGValueType.BirthDistance, _actor => DLMapPos.Distance(_actor.CenterPos,_actor.BirthPos).v);
		_regDealer (EWCGValueType.AttackRange, _actor => _actor.ActorRef.attack_range);
		_regDealer (EWCGValueType.RecommandCondition, _actor => _actor.ActorRef.recommend_condition);
		_regDealer (EWCGValueType.SID, _actor => _actor.Sid);
		_regDealer (EWCGValueType.CostPopulation, _actor => _actor.ActorLevel.cost_population);
	}
	public long getValue (EWCGValueType _type, WCGActorLogic _actor)
	{
		if (_m_arrValueGetterArr == null)
		{
			return 0;
		}
		if (_m_arrValueGetterArr [(int)_type] == null)
		{
			UnityEngine.Debug.LogError ("Value Type: " + _type + " Can not get Dealer!!!!");
			return 0;
		}
		return _m_arrValueGetterArr [(int)_type] (_actor);
	}

	protected void _regDealer (EWCGValueType _type, Func<WCGActorLogic, long> _dealer)
	{
		if (_dealer == null)
		{
			return;
		}
		// A later registration for the same type overwrites the earlier one; a null dealer leaves
		// the slot unchanged.
		_m_arrValueGetterArr [(int)_type] = _dealer;
	}


}
