/*
 * Serializable custom battle row keyed by Id, naming a dungeon, texts and a match type.
 */
using System;
using GarvaFen;
using UnityEngine;
[Serializable]
public class WCGCustomBattleRefObj : _IALBasicRefObj
{
    public long Id;
    public long dungeonId;
    public string name;
    public string desc;
    public EWCGCustomMatchType match_type;
    public long _refId
    {
        get
        {
            return this.Id;
        }
    }
}
