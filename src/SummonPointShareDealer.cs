/*
 * Spawns one actor into the share team of the effect target's camp, at a named map point plus a
 * variable offset. The actor ID is resolved through the share team's race from a unit type and the
 * configured ID. A missing camp, share team or resolved ID ends the effect silently, while a
 * missing point or actor config is logged.
 */
using UnityEngine;


public class SummonPointShareDealer : EffectDealer
{
	public SummonPointShareDealer()
	{
	}

	public override EWCGEffectType effectType
	{
		get
		{
			return EWCGEffectType.SUMMON_POINT_SHARE;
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
		WCGEffectSummonPointShare effectInfo = _effectInfo as WCGEffectSummonPointShare;
		// A resolved ID of 0 ends the effect without logging.
		long actorID = WCGRaceRefObj.GetActorID(shareTeam.RaceObj, effectInfo.UnitType, effectInfo.ActorID);
		if (actorID == 0L)
		{
			return;
		}
		WCGPointObj point = shareTeam.BattleMgr.MapRef.getPoint(effectInfo.PointId);
		if (point == null)
		{
			Debug.LogError("Can not find point for Id: " + effectInfo.PointId);
			return;
		}
		// The offsets are added to the point's coordinates, so a point at (40, 12) with PosX 2 and
		// PosZ -1 gives (42, 11).
		DLMapPos pos = new DLMapPos(point.pos.x + DLCommon.toInt(WCGSingleton<WCGVariableDeal>.instance.CalculateVariableResult(_caster, _target, effectInfo.PosX, _variableInfo, _timeline)), point.pos.z + DLCommon.toInt(WCGSingleton<WCGVariableDeal>.instance.CalculateVariableResult(_caster, _target, effectInfo.PosZ, _variableInfo, _timeline)));
		int level = effectInfo.Level + (int)WCGSingleton<WCGVariableDeal>.instance.CalculateVariableResult(_caster, _target, effectInfo.LevelVariable, _variableInfo, _timeline);
		WCGActorRefObj @ref = WCGSingleton<WCGRefCoreMgr>.instance.actorMap.getRef(actorID);
		if (@ref == null)
		{
			Debug.LogError("配置角色不存在 id: " + actorID);
			return;
		}
		// Buildings and non-colliding actors skip the empty-point search and sit exactly on the
		// computed point.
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
