/// <summary>
/// 使用指定AI
/// </summary>
public class UseActionDealer : EffectDealer
{
    public override EWCGEffectType effectType
    {
        get
        {
            return EWCGEffectType.FORCE_ACTION;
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
        WCGEffectForceAction effectInfo = _effectInfo as WCGEffectForceAction;

        // The parsed action is cached on the effect info, so the string is parsed only until one
        // parse succeeds.
        _AWCGBasicAIAction actionObj = effectInfo.AIAction as _AWCGBasicAIAction;
        if (actionObj == null)
        {
            // The action is parsed from ActionString and stored with SetAction, so later calls
            // reuse it. If the parse yields null, this call does nothing and the next call tries
            // again.
            effectInfo.SetAction(_AWCGBasicAIAction.readAIAction(effectInfo.ActionString));
            if (effectInfo.AIAction == null)
                return;

            actionObj = effectInfo.AIAction as _AWCGBasicAIAction;
        }

        // The action runs with the effect target as its target info, and it uses the caster's AI,
        // not the target's.
        actionObj.dealAction(new WCGAITarInfoInstance(effectTarget), _caster.AI, _timeline);
    }
}
