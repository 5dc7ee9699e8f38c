/// <summary>
/// Sorts by current SP descending by passing the second actor's SP first to _CompareTo.
/// </summary>
public class MaxSPDealer : SortConditionDealer
{
    public override EWCGSortCondition sortCondition
    {
        get { return EWCGSortCondition.MAX_SP; }
    }

    public override int Compare(WCGActorLogic _a1, WCGActorLogic _a2)
    {
        return _CompareTo(_a2.valueMgr.SP, _a1.valueMgr.SP);
    }
}
