/*
 * Treats two EWCGBloodBarType values as equal when == holds, and hashes each by its int cast.
 */
using UnityEngine;
using System.Collections.Generic;

public class EWCGBloodBarTypeComparer : IEqualityComparer<EWCGBloodBarType>
{
    public bool Equals(EWCGBloodBarType x, EWCGBloodBarType y)
    {
        return x == y;
    }

    public int GetHashCode(EWCGBloodBarType obj)
    {
        return (int)obj;
    }
}
