/// <summary>
/// Sorts by current SP ascending; the natural argument order to _CompareTo puts lower SP first.
/// </summary>
public class MinSPDealer : SortConditionDealer
{
    public override EWCGSortCondition sortCondition
    {
        get { return EWCGSortCondition.MIN_SP; }
    }

    public override int Compare(WCGActorLogic _a1, WCGActorLogic _a2)
    {
        return _CompareTo(_a1.valueMgr.SP, _a2.valueMgr.SP);
    }
}
