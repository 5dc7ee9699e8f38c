/*
 * Serializable dungeon detail rows holding map size, play texts, creep points, creep descriptions
 * with refresh timings in seconds, team skills, and the description entries to show.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
[Serializable]
public class WCGDungeonCreeps
{
    public EWCGMapCreeps creep_type;
    public string name;
    public int refresh_time_sec;
    public int refresh_interval_sec;
    public string beat_reward;
    public string special_rule;
    public WCGGSpriteIndex icon;
}
[Serializable]
public class WCGDungeonDetailRefObj : _IALBasicRefObj
{
    public long dungeonId;
    public string name;
    public WCGGTextureIndex icon;
    public int length;
    public int width;
    public string type;
    public string how_to_play;
    public List<EWCGMapCreeps> creeps_point_list;
    public List<WCGDungeonCreeps> creeps_list;
    public List<long> team_skill_list;
    public List<EWCGDungeonDetailDesc> show_desc_list;
    /// <summary>
    /// Rows are looked up by dungeonId, since this type has no separate id field.
    /// </summary>
    public long _refId
    {
        get
        {
            return this.dungeonId;
        }
    }
}
