/// <summary>
/// Swaps the arguments to _CompareTo so actors with higher current HP sort first.
/// </summary>
public class MaxHPDealer : SortConditionDealer
{
    public override EWCGSortCondition sortCondition
    {
        get { return EWCGSortCondition.MAX_HP; }
    }

    public override int Compare(WCGActorLogic _a1, WCGActorLogic _a2)
    {
        return _CompareTo(_a2.valueMgr.HP, _a1.valueMgr.HP);
    }
}
