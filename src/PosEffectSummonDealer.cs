/*
 * Summons one configured actor into the caster's team and passes the caster on to CreateActor.
 * Buildings and non-colliding actors appear exactly at the target point. Others go to an empty
 * point found near a position computed from variable expressions.
 */
using UnityEngine;


public class PosEffectSummonDealer : WCGPosEffectDealer
{
	public PosEffectSummonDealer()
	{
	}

	public override EWCGPosEffectType effectType
	{
		get
		{
			return EWCGPosEffectType.SUMMON;
		}
	}

	public override void DealPosEffect(WCGBattleMgr _battleMgr, WCGActorLogic _caster, DLMapPos _targetPos, _AWCGPosEffectInfo _effectInfo, bool _statistics, WCGEffectVariableInfo _variableInfo, long _timeline)
	{
		WCGPosEffectSummon effectInfo = _effectInfo as WCGPosEffectSummon;
		if (effectInfo == null)
		{
			return;
		}
		WCGActorRefObj @ref = WCGSingleton<WCGRefCoreMgr>.instance.actorMap.getRef(effectInfo.ActorID);
		if (@ref == null)
		{
			Debug.LogError("配置角色不存在 id: " + effectInfo.ActorID);
			return;
		}
		// The caster must be non-null from here on, since its team is read before any spawn.
		WCGBattleTeam belongTeam = _caster.BelongTeam;
		if (@ref.actor_type == EWCGActorType.BUILDING || @ref.ignore_collide)
		{
			_battleMgr.CreateActor(_targetPos, belongTeam, effectInfo.ActorID, effectInfo.Level, null, _caster, EWCGActorOpState.DEFENCE, _timeline);
			return;
		}
		// Both variables are evaluated with the caster as both caster and target, and this
		// computed point, not _targetPos, becomes the search origin.
		DLMapPos pos = new DLMapPos(DLCommon.toInt(WCGSingleton<WCGVariableDeal>.instance.CalculateVariableResult(_caster, _caster, effectInfo.PosX, _variableInfo, _timeline)), DLCommon.toInt(WCGSingleton<WCGVariableDeal>.instance.CalculateVariableResult(_caster, _caster, effectInfo.PosZ, _variableInfo, _timeline)));
		DLMapPos emptyPos = WCGSingleton<WCGBattleMapExpandFieldDealer>.instance.tryGetSingleExpandEmptyPoint(_battleMgr.Map, pos.x, pos.z, @ref.move_type, -1, -1);
		if (object.ReferenceEquals(null, emptyPos))
		{
			Debug.LogError("Get Empty Point Err! pos: " + pos.ToString());
			return;
		}
		_battleMgr.CreateActor(emptyPos, belongTeam, @ref, effectInfo.Level, null, _caster, EWCGActorOpState.DEFENCE, _timeline);
	}
}
