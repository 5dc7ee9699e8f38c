/*
 * Equates EWCGMiniMapIconType values through ==, and hashes each value by casting it to int.
 */
using UnityEngine;
using System.Collections.Generic;

public class EWCGMiniMapIconTypeComparer : IEqualityComparer<EWCGMiniMapIconType>
{
    public bool Equals(EWCGMiniMapIconType x, EWCGMiniMapIconType y)
    {
        return x == y;
    }

    public int GetHashCode(EWCGMiniMapIconType obj)
    {
        return (int)obj;
    }
}
