/*
 * Handles special position effects. Of the special types, only RECORD_CACHE_POS does anything
 * here: it stores the target point as the caster's AI cache position.
 */
using UnityEngine;


public class PosEffectSpecialDealer : WCGPosEffectDealer
{
	public PosEffectSpecialDealer()
	{
	}

	public override EWCGPosEffectType effectType
	{
		get
		{
			return EWCGPosEffectType.SPECIAL;
		}
	}

	public override void DealPosEffect(WCGBattleMgr _battleMgr, WCGActorLogic _caster, DLMapPos _targetPos, _AWCGPosEffectInfo _effectInfo, bool _statistics, WCGEffectVariableInfo _variableInfo, long _timeline)
	{
		WCGPosEffectSpecial effectInfo = _effectInfo as WCGPosEffectSpecial;
		if (effectInfo == null)
		{
			return;
		}
		if (effectInfo.PosEffectSpecialType != EWCGPosEffectSpecialType.TELEPORT)
		{
			if (effectInfo.PosEffectSpecialType != EWCGPosEffectSpecialType.MOVEMENT)
			{
				// A missing caster or a caster without an AI skips the store, so the point is
				// simply dropped.
				if (effectInfo.PosEffectSpecialType == EWCGPosEffectSpecialType.RECORD_CACHE_POS && _caster != null && _caster.AI != null)
				{
					_caster.AI.setCachePos(_targetPos);
				}
			}
		}
	}
}
