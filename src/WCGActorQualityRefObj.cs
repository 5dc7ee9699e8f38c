using System;
using GarvaFen;
using UnityEngine;

/// <summary>
/// 品质参考对象
/// </summary>
[Serializable]
public class WCGActorQualityRefObj : _IALBasicRefObj
{
    /// <summary>
    /// Keyed by the quality enum value, so each quality may appear only once.
    /// </summary>
    public long _refId { get { return (int)(quality); } }
    public EWCGQuality quality;
    public int sell_chip_coin;
    public int buy_chip_factor;
    public WCGGSpriteIndex icon;
    public WCGGSpriteIndex icon_hero;
    public UnityEngine.Color color;                                 // name colour of the quality
    public WCGCommonAssetPathInfo box_asset_path_info;              // box prefab of the quality
    public WCGTutorialConditionGroupObj guild_donate_condition;     // when cards of it may be asked for
    public long quality_donate_point;                               // guild donate points to ask for one
    public int equitable_arena_lv;                                  // card level of the quality in the equitable arena
}

/// <summary>
/// Quality table, stored as "actor_quality" in game_refdata.
/// </summary>
public class WCGSOActorQualityRefSet : _TALSOBasicRefSet<WCGActorQualityRefObj> {
    public static string assetPath { get { return "refdata/game_refdata"; } }
    public static string objName { get { return "actor_quality"; } }

}
