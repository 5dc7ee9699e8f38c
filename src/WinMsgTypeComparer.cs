/*
 * Equates WinMsgType values with == and uses each value's int cast as its hash.
 */
using UnityEngine;
using System.Collections.Generic;

public class WinMsgTypeComparer : IEqualityComparer<WinMsgType>
{
    public bool Equals(WinMsgType x, WinMsgType y)
    {
        return x == y;
    }

    public int GetHashCode(WinMsgType obj)
    {
        return (int)obj;
    }
}
