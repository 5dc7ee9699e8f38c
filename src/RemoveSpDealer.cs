/// <summary>
/// Drains SP from a living effect target. The amount is BasicValue, plus Rate ten-thousandths of
/// the target's MaxSP, plus a variable result. For example, BasicValue 20, Rate 1000, MaxSP 400 and
/// a variable of 5 give 20 + 40 + 5 = 65. The caster is passed to RemoveSp as the source.
/// </summary>
public class RemoveSpDealer : EffectDealer
{
    public override EWCGEffectType effectType
    {
        get
        {
            return EWCGEffectType.RMV_SP;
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

        WCGEffectRemoveSP effectInfo = _effectInfo as WCGEffectRemoveSP;
        float value = effectInfo.BasicValue + effectTarget.valueMgr.MaxSP * effectInfo.Rate / 10000f + WCGSingleton<WCGVariableDeal>.instance.CalculateVariableResult(_caster, _target, effectInfo.VariableObj, _variableInfo, _timeline);

        effectTarget.RemoveSp(_caster, value, _timeline);
    }
}
