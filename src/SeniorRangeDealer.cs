/*
 * Single-actor condition that evaluates the configured variable with the actor on both sides,
 * truncates the result to int, and passes when it lies inside Range.
 */
using GarvaFen;
public class SeniorRangeDealer : SingleCondtionDealer
{
    public SeniorRangeDealer()
        : base()
    { }

    public override EWCGSingleConditionType conditionType
    {
        get
        {
            return EWCGSingleConditionType.S_RNG;
        }
    }

    public override bool isEnable(WCGActorLogic _actor, _AWCGBasicSingleCondition _condtion, WCGEffectVariableInfo _variableInfo, long _timeline)
    {
        WCGConditionSRng condtion = _condtion as WCGConditionSRng;
        // Unlike the two-actor form, this passes the caller's variable info on to the evaluation.
        int retValue = (int)WCGSingleton<WCGVariableDeal>.instance.CalculateVariableResult(_actor, _actor, condtion.seniorObj, _variableInfo, _timeline);
        return condtion.Range.inRange(retValue);
    }


}
