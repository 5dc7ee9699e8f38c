/*
 * Effect handler that adds a buff to the effect target. The buff id, duration and layer count all
 * come from configured variables, each evaluated against caster and target at the current
 * timeline.
 */
using GarvaFen;

public class AddBuff_S_Dealer : EffectDealer
{
	public AddBuff_S_Dealer()
		:base()
	{	
	}

	public override EWCGEffectType effectType
	{
		get
		{
			return EWCGEffectType.ADD_BUF_S;
			
		}
	}
	
	
	public override void DealEffect(WCGBattleMgr _battleMgr, WCGActorLogic _caster, WCGActorLogic _target,
                                    WCGActorLogic effectTarget, _AWCGEffectInfo _effectInfo,
                                    bool _crit, bool _dodge, bool _statistics, WCGEffectVariableInfo _variableInfo, long _timeline )
	{
        // A dead target gets no buff, and none of the variables are evaluated for it.
        if ( effectTarget.IsDeath() )
        {
            return;
        }
        WCGEffectAddBuff_S effectData = _effectInfo as WCGEffectAddBuff_S;

        long buffId = (long)WCGSingleton<WCGVariableDeal>.instance.CalculateVariableResult( _caster, _target, effectData.IdVariable, _variableInfo, _timeline ); //buff id

        int buffTime = (int)WCGSingleton<WCGVariableDeal>.instance.CalculateVariableResult( _caster, _target, effectData.TimeVariable, _variableInfo, _timeline ); //buff 时间
        int buffLayer = (int)WCGSingleton<WCGVariableDeal>.instance.CalculateVariableResult( _caster, _target, effectData.LayerVariable, _variableInfo, _timeline );
        // A negative layer count falls back to a single layer, so -3 becomes 1. Zero is passed
        // through unchanged.
        if ( buffLayer < 0 )
        {
            buffLayer = 1;
        }
        effectTarget.AddBuff( _caster, buffId, buffTime, buffLayer, _timeline );
	}
	
	
}
