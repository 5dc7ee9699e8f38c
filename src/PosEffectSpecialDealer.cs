using UnityEngine;


/// <summary>
/// Of the special types, only RECORD_CACHE_POS does anything here: it stores the position in the
/// caster's AI.
/// </summary>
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
		WCGPosEffectSpecial wcgposEffectSpecial = _effectInfo as WCGPosEffectSpecial;
		if (wcgposEffectSpecial == null)
		{
			return;
		}
		if (wcgposEffectSpecial.PosEffectSpecialType != EWCGPosEffectSpecialType.TELEPORT)
		{
			if (wcgposEffectSpecial.PosEffectSpecialType != EWCGPosEffectSpecialType.MOVEMENT)
			{
				if (wcgposEffectSpecial.PosEffectSpecialType == EWCGPosEffectSpecialType.RECORD_CACHE_POS && _caster != null && _caster.AI != null)
				{
					_caster.AI.setCachePos(_targetPos);
				}
			}
		}
	}
}
