/*
 * Holds the icon, name and description for one attack type, keyed by the attack type enum; the set
 * class locates the table asset.
 */
using System;
using GarvaFen;
using UnityEngine;

//属性类型
[Serializable]
public class WCGAttackTypeRefObj : _IALBasicRefObj
{
    /// <summary>
    /// The key is the enum's integer value.
    /// </summary>
    public long _refId{get{return (int)(attack_type);}}
    public EWCGAttackType attack_type;
    public WCGGSpriteIndex icon;
    public string name;
    public string desc;
    }

public class WCGSOAttackTypeRefSet : _TALSOBasicRefSet<WCGAttackTypeRefObj> {
    public static string assetPath { get { return "refdata/game_refdata"; } }
    public static string objName { get { return "attack_type"; } }

}
