/// <summary>
/// 设置SP
/// </summary>
public class SetSPDealer : EffectDealer
{
    public override EWCGEffectType effectType
    {
        get
        {
            return EWCGEffectType.SET_SP;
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
        WCGEffectSetSP effectInfo = _effectInfo as WCGEffectSetSP;

        // SP is set to BasicValue + Rate/10000 × MaxSP + variable. BasicValue 10, Rate 2500 and
        // MaxSP 400 give 110. This replaces the current SP rather than adding to it.
        float value = effectInfo.BasicValue + effectInfo.Rate / 10000f * effectTarget.valueMgr.MaxSP
                    + WCGSingleton<WCGVariableDeal>.instance.CalculateVariableResult(_caster, _target, effectInfo.VariableObj, _variableInfo, _timeline);

        // The caster is recorded as the source of the change, and no IsDeath check runs before the
        // new value is applied.
        effectTarget.SetSP(_caster, value, _timeline);
    }
}
