/// <summary>
/// Sorts by current HP ascending; the natural argument order to _CompareTo puts lower HP first.
/// </summary>
public class MinHPDealer : SortConditionDealer
{
    public override EWCGSortCondition sortCondition
    {
        get { return EWCGSortCondition.MIN_HP; }
    }

    public override int Compare(WCGActorLogic _a1, WCGActorLogic _a2)
    {
        return _CompareTo(_a1.valueMgr.HP, _a2.valueMgr.HP);
    }
}
