/// <summary>
/// Sorts by MaxHP ascending; the natural argument order to _CompareTo puts lower MaxHP first.
/// </summary>
public class MinMaxHPDealer : SortConditionDealer
{
    public override EWCGSortCondition sortCondition
    {
        get { return EWCGSortCondition.MIN_M_HP; }
    }

    public override int Compare(WCGActorLogic _a1, WCGActorLogic _a2)
    {
        return _CompareTo(_a1.valueMgr.MaxHP, _a2.valueMgr.MaxHP);
    }
}
