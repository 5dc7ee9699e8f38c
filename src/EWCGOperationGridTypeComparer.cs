/*
 * Treats EWCGOperationGridType values as equal when == holds, and hashes each by casting it to
 * int, matching that equality.
 */
using UnityEngine;
using System.Collections.Generic;

public class EWCGOperationGridTypeComparer : IEqualityComparer<EWCGOperationGridType>
{
    public bool Equals(EWCGOperationGridType x, EWCGOperationGridType y)
    {
        return x == y;
    }

    public int GetHashCode(EWCGOperationGridType obj)
    {
        return (int)obj;
    }
}
