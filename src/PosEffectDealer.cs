/*
 * Bridges the effect system to position effects by handing the configured position effect to the
 * WCGPosEffectDealerMgr singleton. It is aimed at the effect target's centre point rather than at
 * the actor itself.
 */
using UnityEngine;


public class PosEffectDealer : EffectDealer
{
	public PosEffectDealer()
	{
	}

	public override EWCGEffectType effectType
	{
		get
		{
			return EWCGEffectType.POS_EFF;
		}
	}

	public override void DealEffect(WCGBattleMgr _battleMgr, WCGActorLogic _caster, WCGActorLogic _target, WCGActorLogic _effectTarget, _AWCGEffectInfo _effectInfo, bool _crit, bool _dodge, bool _statistics, WCGEffectVariableInfo _variableInfo, long _timeline)
	{
		WCGEffectPosEff effectInfo = _effectInfo as WCGEffectPosEff;
		WCGSingleton<WCGPosEffectDealerMgr>.instance.DealPosEffect(_battleMgr, _caster, _effectTarget.CenterPos, effectInfo.posEffect, _statistics, _variableInfo, _timeline);
	}
}
