/// <summary>
/// Computes two variable results for the actor and passes when they stand in the relation that
/// CompareResult names. Both results use the actor as both source and target, with the same
/// variable info and timeline; an unrecognised CompareResult fails.
/// </summary>
public class SeniorCompareDealer : SingleCondtionDealer
{
    public override EWCGSingleConditionType conditionType
    {
        get { return EWCGSingleConditionType.S_COMP; }
    }

    public override bool isEnable(WCGActorLogic _actor, _AWCGBasicSingleCondition _condtion,
        WCGEffectVariableInfo _variableInfo, long _timeline)
    {
        WCGConditionSeniorCompare condition = _condtion as WCGConditionSeniorCompare;

        float result1 = WCGSingleton<WCGVariableDeal>.instance.CalculateVariableResult(_actor, _actor,
            condition.CompareDealer, _variableInfo, _timeline);
        float result2 = WCGSingleton<WCGVariableDeal>.instance.CalculateVariableResult(_actor, _actor,
            condition.CompareTargetDealer, _variableInfo, _timeline);

        // With 3 and 3, BIG and SMA fail while BIG_E, EQUAL and SMA_E pass.
        if (condition.CompareResult == EWCGCompareResult.BIG)
        {
            return result1 > result2;
        }
        else if (condition.CompareResult == EWCGCompareResult.BIG_E)
        {
            return result1 >= result2;
        }
        else if (condition.CompareResult == EWCGCompareResult.EQUAL)
        {
            // EQUAL uses exact float equality, without the tolerance that the sort comparers
            // apply.
            return result1 == result2;
        }
        else if (condition.CompareResult == EWCGCompareResult.SMA)
        {
            return result1 < result2;
        }
        else if (condition.CompareResult == EWCGCompareResult.SMA_E)
        {
            return result1 <= result2;
        }
        else
        {
            return false;
        }
    }
}
