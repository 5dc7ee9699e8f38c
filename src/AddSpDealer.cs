/// <summary>
/// Grants SP to the effect target. The amount is a flat BasicValue, plus Rate ten-thousandths of
/// the target's MaxSP, plus a configured variable result. For example, BasicValue 50, Rate 2000,
/// MaxSP 500 and a variable of 0 give 50 + 100 = 150. Dead targets are skipped, and the caster is
/// passed to AddSp as the source.
/// </summary>
public class AddSpDealer : EffectDealer
{
    public override EWCGEffectType effectType
    {
        get
        {
            return EWCGEffectType.ADD_SP;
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
        
        WCGEffectAddSP effectInfo = _effectInfo as WCGEffectAddSP;

        float value = effectInfo.BasicValue + effectTarget.valueMgr.MaxSP * effectInfo.Rate / 10000f + WCGSingleton<WCGVariableDeal>.instance.CalculateVariableResult(_caster, _target, effectInfo.VariableObj, _variableInfo, _timeline);

        effectTarget.AddSp(_caster, value, _timeline);
    }
}
