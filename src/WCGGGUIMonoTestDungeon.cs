/*
 * Test dungeon window listing dungeon items and AI battle entries, each entry naming the player's
 * group, a dungeon item and a list of AI player records.
 */
using System.Collections.Generic;
using UnityEngine;
using GarvaFen;

public class WCGGGUIMonoTestDungeon : _AALBasicUIWndMono
{
	public GameObject btnClose;
    /// <summary>
    /// Nested serializable entry, so its instances show in the inspector list below.
    /// </summary>
    [System.Serializable]
    public class testAIbattleDungeonItem
    {
        public int selfGroupID;
        public WCGGGUIMonoBaseDungeonItem dungeonItem;
        public List<AIplayerInfo> aiInfoList;
    }
    public List<WCGGGUIMonoBaseDungeonItem> dungeonItemList;
    public List<testAIbattleDungeonItem> testAIbattleDungeonMonoList;

    static public string assetPath
	{
		get
		{
			return "gui/game_gui";
		}
	}

	static public string objName
	{
		get
		{
			return "win_test_dungeon";
		}
	}
}
