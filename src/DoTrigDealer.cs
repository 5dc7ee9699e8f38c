/// <summary>
/// 开始执行某个继续AI触发器
/// </summary>
public class DoTrigDealer : EffectDealer
{
    public override EWCGEffectType effectType
    {
        get
        {
            return EWCGEffectType.DO_TRIG;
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
        WCGEffectDoTrig effectInfo = _effectInfo as WCGEffectDoTrig;

        // The trigger is run against _effectTarget rather than the caster or _target. The crit,
        // dodge, statistics and variable arguments are not forwarded to the trigger manager.
        WCGSingleton<WCGAITriggerDealerMgr>.instance.dealTrigger(effectInfo.aiTrigger, _effectTarget, _timeline);
    }
}
