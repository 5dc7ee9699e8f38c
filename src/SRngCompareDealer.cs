/*
 * Two-actor condition that evaluates the configured variable against caster and target, truncates
 * the result to int, and passes when that value lies inside the condition's Range.
 */
using UnityEngine;

public class SRngCompareDealer : BothConditionDealer
{
    public SRngCompareDealer()
    	:base()
    {
    }

    public override EWCGBothConditionType conditionType
    {
        get
        {
            return EWCGBothConditionType.S_RNG;
        }
    }

    public override bool IsEnable( WCGActorLogic _caster, WCGActorLogic _target , _AWCGBasicBothCondition _condition , long _timeline )
    {
        WCGGroupConditionSRng condition = _condition as WCGGroupConditionSRng;

        // This overload receives no variable info, so null is passed to the evaluation.
        int retValue = (int)WCGSingleton<WCGVariableDeal>.instance.CalculateVariableResult( _caster,_target, condition.seniorObj,null, _timeline);
        return condition.Range.inRange( retValue );
    }
}
