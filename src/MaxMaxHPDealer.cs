/// <summary>
/// Sorts by MaxHP descending: the second actor's value goes first into _CompareTo, reversing the
/// order.
/// </summary>
public class MaxMaxHPDealer : SortConditionDealer
{
    public override EWCGSortCondition sortCondition
    {
        get { return EWCGSortCondition.MAX_M_SP; }
    }

    public override int Compare(WCGActorLogic _a1, WCGActorLogic _a2)
    {
        return _CompareTo(_a2.valueMgr.MaxHP, _a1.valueMgr.MaxHP);
    }
}
