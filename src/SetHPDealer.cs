/// <summary>
/// 设置HP
/// </summary>
public class SetHPDealer : EffectDealer
{
    public override EWCGEffectType effectType
    {
        get
        {
            return EWCGEffectType.SET_HP;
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
        WCGEffectSetHP effectInfo = _effectInfo as WCGEffectSetHP;
        // HP is set to BasicValue + Rate/10000 × MaxHP + variable. BasicValue 0, Rate 5000 and
        // MaxHP 1200 give 600. This is an absolute set, not a change, and it applies even to a
        // dead target.
        float value = effectInfo.BasicValue + effectInfo.Rate / 10000f * effectTarget.valueMgr.MaxHP
                    + WCGSingleton<WCGVariableDeal>.instance.CalculateVariableResult(_caster, _target, effectInfo.VariableObj, _variableInfo, _timeline);

        // The caster is passed as the source of the change, while the target is the actor whose HP
        // is set.
        effectTarget.SetHP(_caster, value, _timeline);
    }
}
