/*
 * A serializable dungeon row with battle settings, and a ref set that locates its table. camp_list
 * is not stored on the row. Each access looks it up through WCGRefCoreMgr's mapMap by mapId, and
 * it returns null when that map is missing. readSimpleActorInfoList parses actor id and level
 * pairs from config text.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 副本数据
/// </summary>
[Serializable]
public class WCGDungeonRefObj: GarvaFen._IALBasicRefObj{

    public long id;
    
    public long _refId{
        get{
            return id;
        }
    }

    public long mapId;
    /// The camps of the dungeon are those of its map.
    public List<WCGCampObj> camp_list {
        get {
            // Nothing is cached, so every read of camp_list repeats the getRef lookup.
            WCGMapRefObj map = WCGSingleton<WCGRefCoreMgr>.instance.mapMap.getRef(mapId);
            return map == null ? null : map.camp_list;
        }
    }
    public string dungeon_name;
    public WCGGTextureIndex dungeon_icon;
    public long dungeon_unlock_level;       // player level that unlocks the dungeon
    public long team_config_id;
    public EWCGBattleTeamSaveType team_save_type;
    public long select_race;
    public bool check;

	public float time_scale;
	public List<long> select_actor;
	public List<long> select_hero;

	public int max_army_count;
	public int max_hero_count;

	public bool can_use_house;
	public bool can_use_bow;

    public long battle_music;

    // 默认技能库
    public List<long> race_sk_list;
    //额外添加技能池数量
    public int add_race_sk_num;
    public List<WCGSimpleActorInfo> cpt_lvl_extra_carry_list;

    public WCGGTextureIndex icon;

    // 隐藏用户界面
    public List<EWCGWndType> hide_wnd_type_list;

    /// <summary>
    /// Uses the same format as the AI parser: "5:1;6:2" gives (5, 1) and (6, 2). An entry that
    /// fails to parse is logged with the whole input and the exception message, then skipped.
    /// </summary>
    public static List<WCGSimpleActorInfo> readSimpleActorInfoList(string _str){
        List<WCGSimpleActorInfo> list = new List<WCGSimpleActorInfo>();
		// Whitespace-only input returns an empty list before splitting, so it logs nothing.
		if (_str.Trim().Length <= 0) {
			return list;
		}
        // A trailing ';', as in "5:1;", leaves an empty last entry. That entry fails to parse and
        // is logged.
        string[] strs = _str.Split(';');
        for(int i = 0; i < strs.Length; i++)
        {
            string[] infosStr = strs[i].Split(':');
            try
            {
                WCGSimpleActorInfo info = new WCGSimpleActorInfo();
                info.actorID    = Int64.Parse(infosStr[0]);
                info.actorLevel = Int32.Parse(infosStr[1]);
                list.Add(info);
            }
            catch(Exception e)
            {
                Debug.LogError("WCGSimpleActorInfo refObj init error, check DungeonFrom: " + _str + "\n" + e.Message);
                continue;
            }
        }
        return list;
    }
}



public class WCGSODungeonRefSet : GarvaFen._TALSOBasicRefSet<WCGDungeonRefObj>{
    public static string assetPath {
        get {
            return "refdata/game_refdata";
        }
    }

    public static string objName {
        get {
            return "dungeon";
        }
    }
}
