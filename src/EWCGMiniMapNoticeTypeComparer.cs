/*
 * Compares EWCGMiniMapNoticeType values with ==, and returns each value's int cast as its hash, so
 * equal values always hash alike.
 */
using UnityEngine;
using System.Collections.Generic;

public class EWCGMiniMapNoticeTypeComparer : IEqualityComparer<EWCGMiniMapNoticeType>
{
    public bool Equals(EWCGMiniMapNoticeType x, EWCGMiniMapNoticeType y)
    {
        return x == y;
    }

    public int GetHashCode(EWCGMiniMapNoticeType obj)
    {
        return (int)obj;
    }
}
