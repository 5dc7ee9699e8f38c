/*
 * Holds the name, icon and description for one battle resource type, keyed by the resource type
 * enum's integer value.
 */
using System;
using GarvaFen;
using UnityEngine;

//战斗资源
[Serializable]
public class WCGBattleResObj : _IALBasicRefObj
{
    public long _refId {get{return (int)(resouce_type);}}
    public EWCGResouceType resouce_type;
    public string name;
    public WCGGSpriteIndex icon;
    public string desc;
    }

public class WCGSOBattleResRefSet : _TALSOBasicRefSet<WCGBattleResObj> {
    public static string assetPath { get { return "refdata/game_refdata"; } }
    public static string objName { get { return "battle_res"; } }

}
