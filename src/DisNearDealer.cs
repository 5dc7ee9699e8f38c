/// <summary>
/// Orders actors nearest first from the shared _g_vComparePos, which GetComparison sets, comparing
/// squared distances so no square root is needed.
/// </summary>
public class DisNearDealer : SortConditionDealer
{
    public override EWCGSortCondition sortCondition
    {
        get { return EWCGSortCondition.DIS_NEAR; }
    }

    public override int Compare(WCGActorLogic _a1, WCGActorLogic _a2)
    {
        float sqrDis1 = DLMapPos.SqrDistance(_a1.CenterPos, SortConditionDealer._g_vComparePos);
        float sqrDis2 = DLMapPos.SqrDistance(_a2.CenterPos, SortConditionDealer._g_vComparePos);
        return _CompareTo(sqrDis1, sqrDis2);
    }
}
