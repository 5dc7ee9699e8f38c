using System;
using GarvaFen;
using UnityEngine;
[Serializable]
public class WCGSummonRefObj : _IALBasicRefObj
{
    public long id;
    public string name;
    public int draw_card_id;
    public int unlock_times;
    public WCGGTextureIndex icon;
    public WCGCommonAssetPathInfo summon_prefab_path_info;
    public WCGCommonAssetPathInfo summon_item_prefab_path_info;
    /// <summary>
    /// The row key is id. draw_card_id is stored separately as an int.
    /// </summary>
    public long _refId
    {
        get
        {
            return this.id;
        }
    }
}
