using UnityEngine;


/// <summary>
/// Runs a trigger effect list aimed at the target position.
/// </summary>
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
		WCGPosEffectDoTrigger wcgposEffectDoTrigger = _effectInfo as WCGPosEffectDoTrigger;
		if (wcgposEffectDoTrigger == null)
		{
			return;
		}
		EffectCommand.directDealEffectList(_caster, new WCGAITarInfoPos(_targetPos), wcgposEffectDoTrigger.trigger_effect_list, _timeline);
	}
}
