/*
 * Runs a nested list of effects. _effectTarget is passed as the first argument, and a second actor
 * is chosen from the caster or the original target.
 */
using UnityEngine;

/// <summary>
/// 队技能效果带来的效果
/// </summary>
public class EffectEffectDealer : EffectDealer
{
    public override EWCGEffectType effectType
    {
        get
        {
            return EWCGEffectType.EFFECT;
        }
    }
	
    public override void DealEffect
    (
        WCGBattleMgr _battleMgr, WCGActorLogic _caster,
        WCGActorLogic _target, WCGActorLogic _effectTarget, _AWCGEffectInfo _effectInfo,
        bool _crit, bool _dodge,
        bool _statistics, WCGEffectVariableInfo _variableInfo, long _timeline
    )
    {
        WCGEffectEffect effectInfo = _effectInfo as WCGEffectEffect;

        // The selector in effectInfo.effectTarget picks between _caster and _target. That chosen
        // actor, not _effectTarget, is wrapped as the target info for the nested list.
        WCGActorLogic target = WCGBattleCommon.GetTarget(_caster, _target, effectInfo.effectTarget);
        // The nested effects run at the same timeline as this effect, so they happen in the same
        // step.
        EffectCommand.directDealEffectList(_effectTarget, new WCGAITarInfoInstance(target), effectInfo.effectList, _timeline);
    }
}
