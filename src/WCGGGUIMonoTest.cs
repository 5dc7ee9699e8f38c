/*
 * Equality comparer for EWCGTestBattleToggle that compares enum values directly. It gives
 * dictionaries and sets a comparer built for this one enum type.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using GarvaFen;

public class EWCGTestBattleToggleComparer : IEqualityComparer<EWCGTestBattleToggle>
{
    //对应 T 类型的两个实例  
    public bool Equals(EWCGTestBattleToggle x, EWCGTestBattleToggle y)
    {
        //返回True表示这两个对象相等  
        return x == y;
    }

    //返回对应实例的哈希代码  
    public int GetHashCode(EWCGTestBattleToggle obj)
    {
        // Uses the enum's integer value, so equal values always give equal hashes, which matches
        // Equals.
        return (int)obj;
    }
}
