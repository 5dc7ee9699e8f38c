/*
 * Teleports the effect target to a point just past an actor chosen from caster and target by
 * teleportTargetType, along the line from the effect target's centre. The map's push routine
 * checks the destination and fills a pooled path. TeleportTo runs only on success, and the path
 * list always goes back to the pool.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


public class TeleportDealer : EffectDealer
{
	public TeleportDealer()
	{
	}

	public override EWCGEffectType effectType
	{
		get
		{
			return EWCGEffectType.TELEPORT;
		}
	}

	public override void DealEffect(WCGBattleMgr _battleMgr, WCGActorLogic _caster, WCGActorLogic _target, WCGActorLogic _effectTarget, _AWCGEffectInfo _effectInfo, bool _crit, bool _dodge, bool _statistics, WCGEffectVariableInfo _variableInfo, long _timeline)
	{
		if (_effectTarget == null)
		{
			return;
		}
		WCGEffectTeleport effectInfo = _effectInfo as WCGEffectTeleport;
		WCGActorLogic target = WCGBattleCommon.GetTarget(_caster, _target, effectInfo.teleportTargetType);
		if (_effectTarget == null || target == null)
		{
			return;
		}
		DLMapPos centerPos = _effectTarget.CenterPos;
		DLMapPos targetCenterPos = target.CenterPos;
		int dx = targetCenterPos.x - centerPos.x;
		int dz = targetCenterPos.z - centerPos.z;
		DLMapPos destPos = new DLMapPos();
		// When both centres coincide, the destination is the effect target's own centre.
		if (dx == 0 && dz == 0)
		{
			destPos.set(centerPos);
		}
		else
		{
			// The offsets split moveDis by Manhattan distance, then add or subtract 30 before
			// dividing by 100. With dx -1, dz 0 and moveDis 500, x gets -530/100, so the target
			// lands 5 units further along that direction.
			int offset = dx * effectInfo.moveDis / (Math.Abs(dx) + Math.Abs(dz));
			if (offset > 0)
			{
				destPos.x = targetCenterPos.x + (offset + 30) / 100;
			}
			else
			{
				destPos.x = targetCenterPos.x + (offset - 30) / 100;
			}
			offset = dz * effectInfo.moveDis / (Math.Abs(dx) + Math.Abs(dz));
			if (offset > 0)
			{
				destPos.z = targetCenterPos.z + (offset + 30) / 100;
			}
			else
			{
				destPos.z = targetCenterPos.z + (offset - 30) / 100;
			}
		}
		List<WCGPointInfo> pathList = _battleMgr.popNewPointList();
		try
		{
			if (!WCGSingleton<WCGBattleMapExpandFieldDealer>.instance.PushActor(_battleMgr.Map, _effectTarget, effectInfo.moveWeight, destPos, DLMapPos.zero, pathList))
			{
				pathList.Clear();
			}
			else
			{
				_effectTarget.TeleportTo(destPos, pathList, effectInfo.knockMoveTimeMS, _timeline);
			}
		}
		finally
		{
			_battleMgr.pushBackPointList(pathList);
		}
	}
}
