/*
 * Forces a living effect target into a control state for a configured duration, with the caster
 * recorded as the source of the control.
 */
using UnityEngine;

public class InterruptDealer : EffectDealer
{
    public override EWCGEffectType effectType
    {
        get
        {
            return EWCGEffectType.INTERRUPT;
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

        WCGEffectInterrupt effectInfo = _effectInfo as WCGEffectInterrupt;

        // The duration is Duration plus the variable result truncated by the int cast. For
        // example, Duration 1000 with a variable of 250.7 gives 1250.
        effectTarget.Control(_caster, effectInfo.State, effectInfo.Duration + (int)WCGSingleton<WCGVariableDeal>.instance.CalculateVariableResult(_caster, _target, effectInfo.VariableObj, _variableInfo, _timeline), _timeline);
    }
}
