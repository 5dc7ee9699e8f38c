/*
 * Inspector-serialized records for a dungeon's id and type and an AI player's race, group and id,
 * plus a window component holding a map button and one dungeon record.
 */
using System;
using UnityEngine;
using GarvaFen;

[Serializable]
public class WCGGUIDungeonInfo
{
    public long dungeonId;
    public EWCGGUIDungeonType dungeonType;
}

public class WCGGGUIMonoBaseDungeonItem : _AALBasicUIWndMono
{
    public GameObject btn_map;
    public WCGGUIDungeonInfo dungeonInfo;
}

[Serializable]
public class AIplayerInfo
{
    public long raceID;
    public int groupID;
    public long aiID;
}
