/// <summary>
/// 设置Ai参数
/// </summary>
public class SetAiValueDealer : EffectDealer
{
    public override EWCGEffectType effectType
    {
        get
        {
            return EWCGEffectType.SET_AI_V;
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
        WCGEffectSetAiValue effectInfo = _effectInfo as WCGEffectSetAiValue;

        // The AI slot at index is overwritten with Value plus the truncated variable result. For
        // example, Value 10 and a variable of 2.9 store 12. There is no death check on the target.
        effectTarget.AI[effectInfo.index] = effectInfo.Value + (int)WCGSingleton<WCGVariableDeal>.instance.CalculateVariableResult(_caster, _target, effectInfo.VariableObj, _variableInfo, _timeline);
    }

}
