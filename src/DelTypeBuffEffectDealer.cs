/*
 * Strips every buff of one configured type from a living effect target; dead targets are left
 * untouched.
 */
using UnityEngine;

public class DelTypeBuffEffectDealer : EffectDealer
{
    public override EWCGEffectType effectType
    {
        get
        {
            return EWCGEffectType.DEL_T_BUF;
        }
    }
    public override void DealEffect
    (
        WCGBattleMgr _battleMgr, WCGActorLogic _caster,
        WCGActorLogic _target, WCGActorLogic effectTarget, _AWCGEffectInfo _effectInfo,
        bool _crit, bool _dodge,
        bool _statistics, WCGEffectVariableInfo _variableInfo, long _timeline
    )
    {
        if (effectTarget.IsDeath())
            return;

        WCGEffectDelTypeBuff effectInfo = _effectInfo as WCGEffectDelTypeBuff;
        // Only a single BuffType is taken from the effect info, so removing several types needs
        // several effects.
        effectTarget.BuffMgr.removeBuffByBuffType(effectInfo.BuffType, _timeline);
    }
}
