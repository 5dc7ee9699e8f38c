/*
 * Treats EWCGFlyGoType values as equal when == holds, and hashes each by its int cast.
 */
using UnityEngine;
using System.Collections.Generic;

public class EWCGFlyGoTypeComparer : IEqualityComparer<EWCGFlyGoType>
{
    public bool Equals(EWCGFlyGoType x, EWCGFlyGoType y)
    {
        return x == y;
    }

    public int GetHashCode(EWCGFlyGoType obj)
    {
        return (int)obj;
    }
}
