/*
 * Teleports the caster to a point just past the target point, along the line from the caster's own
 * centre. The map's push routine must accept the destination and fill the pooled path before
 * TeleportTo runs.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


public class PosEffectTeleportDealer : WCGPosEffectDealer
{
	public PosEffectTeleportDealer()
	{
	}

	public override EWCGPosEffectType effectType
	{
		get
		{
			return EWCGPosEffectType.TELEPORT;
		}
	}

	public override void DealPosEffect(WCGBattleMgr _battleMgr, WCGActorLogic _caster, DLMapPos _targetPos, _AWCGPosEffectInfo _effectInfo, bool _statistics, WCGEffectVariableInfo _variableInfo, long _timeline)
	{
		WCGPosEffectTeleport effectInfo = _effectInfo as WCGPosEffectTeleport;
		if (_caster == null)
		{
			return;
		}
		DLMapPos centerPos = _caster.CenterPos;
		int dx = _targetPos.x - centerPos.x;
		int dz = _targetPos.z - centerPos.z;
		DLMapPos destPos = new DLMapPos();
		if (dx == 0 && dz == 0)
		{
			destPos.set(centerPos);
		}
		else
		{
			// Each axis gets its share of moveDis by Manhattan distance, nudged 30 away from zero
			// and divided by 100. With dx 3, dz 4 and moveDis 700, the offsets are 300 and 400, so
			// the point lands 3 and 4 units beyond the target.
			int offset = dx * effectInfo.moveDis / (Math.Abs(dx) + Math.Abs(dz));
			if (offset > 0)
			{
				destPos.x = _targetPos.x + (offset + 30) / 100;
			}
			else
			{
				destPos.x = _targetPos.x + (offset - 30) / 100;
			}
			offset = dz * effectInfo.moveDis / (Math.Abs(dx) + Math.Abs(dz));
			if (offset > 0)
			{
				destPos.z = _targetPos.z + (offset + 30) / 100;
			}
			else
			{
				destPos.z = _targetPos.z + (offset - 30) / 100;
			}
		}
		List<WCGPointInfo> pathList = _battleMgr.popNewPointList();
		try
		{
			if (!WCGSingleton<WCGBattleMapExpandFieldDealer>.instance.PushActor(_battleMgr.Map, _caster, effectInfo.moveWeight, destPos, DLMapPos.zero, pathList))
			{
				pathList.Clear();
			}
			else
			{
				_caster.TeleportTo(destPos, pathList, effectInfo.knockMoveTimeMS, _timeline);
			}
		}
		finally
		{
			_battleMgr.pushBackPointList(pathList);
		}
	}
}
