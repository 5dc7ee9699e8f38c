/*
 * Spawns a configured number of copies of one actor into the share team of the effect target's
 * camp. Nothing happens when the camp or its share team is missing. The position and level come
 * from variable expressions evaluated for the caster and the target. Buildings and non-colliding
 * actors are placed exactly at that point, while others go to an empty point found near it.
 */
using UnityEngine;


public class CreateShareDealer : EffectDealer
{
	public CreateShareDealer()
	{
	}

	public override EWCGEffectType effectType
	{
		get
		{
			return EWCGEffectType.CREATE_SHARE;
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
		WCGEffectCreateShare effectInfo = _effectInfo as WCGEffectCreateShare;
		DLMapPos pos = new DLMapPos(DLCommon.toInt(WCGSingleton<WCGVariableDeal>.instance.CalculateVariableResult(_caster, _target, effectInfo.PosX, _variableInfo, _timeline)), DLCommon.toInt(WCGSingleton<WCGVariableDeal>.instance.CalculateVariableResult(_caster, _target, effectInfo.PosZ, _variableInfo, _timeline)));
		// The variable result is truncated before it is added, so a base Level of 3 plus a result
		// of 1.7 gives level 4.
		int level = effectInfo.Level + (int)WCGSingleton<WCGVariableDeal>.instance.CalculateVariableResult(_caster, _target, effectInfo.LevelVariable, _variableInfo, _timeline);
		WCGActorRefObj @ref = WCGSingleton<WCGRefCoreMgr>.instance.actorMap.getRef(effectInfo.ActorID);
		if (@ref == null)
		{
			Debug.LogError("配置角色不存在 id: " + effectInfo.ActorID);
			return;
		}
		// The first failed empty-point search ends the loop, so actors created in earlier passes
		// stay on the map.
		for (int i = 0; i < effectInfo.count; i++)
		{
			if (@ref.actor_type == EWCGActorType.BUILDING || @ref.ignore_collide)
			{
				shareTeam.BattleMgr.CreateActor(pos, shareTeam, @ref, level, null, null, EWCGActorOpState.DEFENCE, _timeline);
			}
			else
			{
				DLMapPos emptyPos = WCGSingleton<WCGBattleMapExpandFieldDealer>.instance.tryGetSingleExpandEmptyPoint(shareTeam.BattleMgr.Map, pos.x, pos.z, @ref.move_type, -1, -1);
				if (object.ReferenceEquals(null, emptyPos))
				{
					Debug.LogError("Get Empty Point Err! pos: " + pos.ToString());
					break;
				}
				shareTeam.BattleMgr.CreateActor(emptyPos, shareTeam, @ref, level, null, null, EWCGActorOpState.DEFENCE, _timeline);
			}
		}
	}
}
