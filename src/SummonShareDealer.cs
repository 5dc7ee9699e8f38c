/*
 * Spawns one actor into the share team of the effect target's camp, after resolving its ID through
 * the share team's race from a unit type and the configured ID. Unlike the point-based variant,
 * PosX and PosZ are used as absolute map coordinates. Buildings and non-colliding actors go
 * exactly there. Others go to an empty point near it, and a failed search is logged with no spawn.
 */
using UnityEngine;


public class SummonShareDealer : EffectDealer
{
	public SummonShareDealer()
	{
	}

	public override EWCGEffectType effectType
	{
		get
		{
			return EWCGEffectType.SUMMON_SHARE;
		}
	}

	public override void DealEffect(WCGBattleMgr _battleMgr, WCGActorLogic _caster, WCGActorLogic _target, WCGActorLogic effectTarget, _AWCGEffectInfo _effectInfo, bool _crit, bool _dodge, bool _statistics, WCGEffectVariableInfo _variableInfo, long _timeline)
	{
		if (effectTarget.BelongTeam.campInfo == null)
		{
			return;
		}
		WCGBattleTeam shareTeam = effectTarget.BelongTeam.campInfo.ShareTeam;
		if (shareTeam == null)
		{
			return;
		}
		WCGEffectSummonShare effectInfo = _effectInfo as WCGEffectSummonShare;
		long actorID = WCGRaceRefObj.GetActorID(shareTeam.RaceObj, effectInfo.UnitType, effectInfo.ActorID);
		// A resolved ID of 0 ends the effect with nothing spawned or logged.
		if (actorID == 0L)
		{
			return;
		}
		DLMapPos pos = new DLMapPos(DLCommon.toInt(WCGSingleton<WCGVariableDeal>.instance.CalculateVariableResult(_caster, _target, effectInfo.PosX, _variableInfo, _timeline)), DLCommon.toInt(WCGSingleton<WCGVariableDeal>.instance.CalculateVariableResult(_caster, _target, effectInfo.PosZ, _variableInfo, _timeline)));
		// The variable result is truncated before it is added, so base level 2 with a result of
		// -0.9 stays at 2.
		int level = effectInfo.Level + (int)WCGSingleton<WCGVariableDeal>.instance.CalculateVariableResult(_caster, _target, effectInfo.LevelVariable, _variableInfo, _timeline);
		WCGActorRefObj @ref = WCGSingleton<WCGRefCoreMgr>.instance.actorMap.getRef(actorID);
		if (@ref == null)
		{
			Debug.LogError("配置角色不存在 id: " + actorID);
			return;
		}
		if (@ref.actor_type == EWCGActorType.BUILDING || @ref.ignore_collide)
		{
			shareTeam.BattleMgr.CreateActor(pos, shareTeam, @ref, level, null, null, EWCGActorOpState.DEFENCE, _timeline);
			return;
		}
		DLMapPos emptyPos = WCGSingleton<WCGBattleMapExpandFieldDealer>.instance.tryGetSingleExpandEmptyPoint(shareTeam.BattleMgr.Map, pos.x, pos.z, @ref.move_type, -1, -1);
		if (object.ReferenceEquals(null, emptyPos))
		{
			Debug.LogError("Get Empty Point Err! pos: " + pos.ToString());
			return;
		}
		shareTeam.BattleMgr.CreateActor(emptyPos, shareTeam, @ref, level, null, null, EWCGActorOpState.DEFENCE, _timeline);
	}
}
