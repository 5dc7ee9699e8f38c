/*
 * Effect handler that extends one cooldown group on the effect target's skill manager by a fixed
 * time plus a time taken from a variable.
 */
using GarvaFen;

public class AddCDDealer : EffectDealer
{
	public AddCDDealer()
        :base()
	{
	}
	
	public override EWCGEffectType effectType
	{
		get
		{
			return EWCGEffectType.ADD_CD;
		}
	}


    public override void DealEffect(WCGBattleMgr _battleMgr, WCGActorLogic _caster, WCGActorLogic _target,
                                    WCGActorLogic effectTarget, _AWCGEffectInfo _effectInfo, bool _crit, bool _dodge,
                                    bool _statistics, WCGEffectVariableInfo _variableInfo, long _timeline)
	{
        WCGEffectAddCD effectData = _effectInfo as WCGEffectAddCD;
        // The added time is CDTime plus the variable result, so 1000 + 500 adds 1500 to group
        // CDGroupID. The variable is evaluated on caster and target, not on the effect target.
        effectTarget.SkillMgr.addCD( effectData.CDGroupID, effectData.CDTime + WCGSingleton<WCGVariableDeal>.instance.CalculateVariableResult( _caster, _target, effectData.TimeVariable, _variableInfo, _timeline ) );
	}
	
	
}
