/// <summary>
/// Two sort-condition dealers that order actors by the population cost of their level.
/// MaxPopulationDealer passes the operands in swapped order, so it sorts in the reverse order of
/// MinPopulationDealer.
/// </summary>
public class MaxPopulationDealer : SortConditionDealer
{
    public override EWCGSortCondition sortCondition { get { return EWCGSortCondition.MAX_POPU; } }

    public override int Compare(WCGActorLogic _a1, WCGActorLogic _a2)
    {
        return _CompareLowTo(_a2.ActorLevel.cost_population, _a1.ActorLevel.cost_population);
    }
}

public class MinPopulationDealer : SortConditionDealer
{
    public override EWCGSortCondition sortCondition { get { return EWCGSortCondition.MIN_POPU; } }

    public override int Compare(WCGActorLogic _a1, WCGActorLogic _a2)
    {
        return _CompareLowTo(_a1.ActorLevel.cost_population, _a2.ActorLevel.cost_population);
    }
}
