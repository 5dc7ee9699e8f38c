/*
 * Equates EWCGEffectRangeType values through ==, and uses each value's int cast as its hash,
 * keeping the hash consistent with Equals.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class EWCGEffectRangeTypeComparer : IEqualityComparer<EWCGEffectRangeType>
{
    public bool Equals(EWCGEffectRangeType x, EWCGEffectRangeType y)
    {
        return x == y;
    }

    public int GetHashCode(EWCGEffectRangeType obj)
    {
        return (int)obj;
    }
}
