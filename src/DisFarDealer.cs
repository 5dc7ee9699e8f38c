/// <summary>
/// Orders actors farthest first from the shared compare position by passing squared distances to
/// _CompareTo in reversed order; squaring skips the root without changing the order.
/// </summary>
public class DisFarDealer : SortConditionDealer
{
    public override EWCGSortCondition sortCondition
    {
        get { return EWCGSortCondition.DIS_FAR; }
    }

    public override int Compare(WCGActorLogic _a1, WCGActorLogic _a2)
    {
        float sqrDis1 = DLMapPos.SqrDistance(_a1.CenterPos, SortConditionDealer._g_vComparePos);
        float sqrDis2 = DLMapPos.SqrDistance(_a2.CenterPos, SortConditionDealer._g_vComparePos);
        return _CompareTo(sqrDis2, sqrDis1);
    }
}
