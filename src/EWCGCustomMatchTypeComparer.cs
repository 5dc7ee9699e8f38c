/*
 * Compares EWCGCustomMatchType values with == and hashes each by casting to int, so equal values
 * share a hash.
 */
using UnityEngine;
using System.Collections.Generic;

public class EWCGCustomMatchTypeComparer : IEqualityComparer<EWCGCustomMatchType>
{
    public bool Equals(EWCGCustomMatchType x, EWCGCustomMatchType y)
    {
        return x == y;
    }

    public int GetHashCode(EWCGCustomMatchType obj)
    {
        return (int)obj;
    }
}
