using System;
using System.Collections.Generic;
using UnityEngine;


/// <summary>
/// Teleports the caster past the target position, along the line from the caster towards it.
/// </summary>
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
		WCGPosEffectTeleport wcgposEffectTeleport = _effectInfo as WCGPosEffectTeleport;
		if (_caster == null)
		{
			return;
		}
		DLMapPos centerPos = _caster.CenterPos;
		int num = _targetPos.x - centerPos.x;
		int num2 = _targetPos.z - centerPos.z;
		DLMapPos dlmapPos = new DLMapPos();
		// When the caster already stands on the target, the destination is the caster's own
		// centre.
		if (num == 0 && num2 == 0)
		{
			dlmapPos.set(centerPos);
		}
		else
		{
			// This uses the same rounding as TeleportDealer: the offset in hundredths, with ±30
			// added before dividing by 100.
			int num3 = num * wcgposEffectTeleport.moveDis / (Math.Abs(num) + Math.Abs(num2));
			if (num3 > 0)
			{
				dlmapPos.x = _targetPos.x + (num3 + 30) / 100;
			}
			else
			{
				dlmapPos.x = _targetPos.x + (num3 - 30) / 100;
			}
			num3 = num2 * wcgposEffectTeleport.moveDis / (Math.Abs(num) + Math.Abs(num2));
			if (num3 > 0)
			{
				dlmapPos.z = _targetPos.z + (num3 + 30) / 100;
			}
			else
			{
				dlmapPos.z = _targetPos.z + (num3 - 30) / 100;
			}
		}
		List<WCGPointInfo> list = _battleMgr.popNewPointList();
		try
		{
			if (!WCGSingleton<WCGBattleMapExpandFieldDealer>.instance.PushActor(_battleMgr.Map, _caster, wcgposEffectTeleport.moveWeight, dlmapPos, DLMapPos.zero, list))
			{
				list.Clear();
			}
			else
			{
				_caster.TeleportTo(dlmapPos, list, wcgposEffectTeleport.knockMoveTimeMS, _timeline);
			}
		}
		finally
		{
			_battleMgr.pushBackPointList(list);
		}
	}
}
