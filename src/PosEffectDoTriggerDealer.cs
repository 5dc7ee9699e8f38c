/*
 * Runs a position effect's trigger effect list at a map point by wrapping that point in a
 * WCGAITarInfoPos target; effect info of any other type is silently ignored.
 */
using UnityEngine;


public class PosEffectDoTriggerDealer : WCGPosEffectDealer
{
	public PosEffectDoTriggerDealer()
	{
	}

	public override EWCGPosEffectType effectType
	{
		get
		{
			return EWCGPosEffectType.TRIGGER_EFFECT;
		}
	}

	public override void DealPosEffect(WCGBattleMgr _battleMgr, WCGActorLogic _caster, DLMapPos _targetPos, _AWCGPosEffectInfo _effectInfo, bool _statistics, WCGEffectVariableInfo _variableInfo, long _timeline)
	{
		WCGPosEffectDoTrigger effectInfo = _effectInfo as WCGPosEffectDoTrigger;
		if (effectInfo == null)
		{
			return;
		}
		EffectCommand.directDealEffectList(_caster, new WCGAITarInfoPos(_targetPos), effectInfo.trigger_effect_list, _timeline);
	}
}
