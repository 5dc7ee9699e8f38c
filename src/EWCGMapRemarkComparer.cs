/*
 * Compares EWCGMapRemark values with == and uses the int cast of each as its hash.
 */
using UnityEngine;
using System.Collections.Generic;

public class EWCGMapRemarkComparer : IEqualityComparer<EWCGMapRemark>
{
    public bool Equals(EWCGMapRemark x, EWCGMapRemark y)
    {
        return x == y;
    }

    public int GetHashCode(EWCGMapRemark obj)
    {
        return (int)obj;
    }
}
