/*
 * Serves as the base for comparers that order candidate actors, each tied to one
 * EWCGSortCondition. _g_vComparePos is static state shared by every dealer; the distance comparers
 * read it, and the manager's GetComparison sets it before handing out a comparer.
 */
using System;

public abstract class SortConditionDealer
{
    public static DLMapPos _g_vComparePos;

    public abstract EWCGSortCondition sortCondition { get; }

    public abstract int Compare(WCGActorLogic _a1, WCGActorLogic _a2);

    protected static int _CompareTo(float A, float B)
    {
        if (Math.Abs(A - B) < 0.001f)
        {
            return -1;
        }
        else if (A < B)
        {
            return -1;
        }
        else
        {
            return 1;
        }
    }

    protected static int _CompareLowTo(float A, float B)
    {
        if (Math.Abs(A - B) < 0.1f)
        {
            return -1;
        }
        else if (A < B)
        {
            return -1;
        }
        else
        {
            return 1;
        }
    }
}
