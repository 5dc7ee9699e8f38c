/*
 * Defines serializable reference rows for AI opponents, PVE chapters and PVE levels, each exposing
 * its id as _refId, plus one ref-set class per row type. Each ref set names the shared
 * "refdata/game_refdata" asset path and the object name its table is stored under. The AI row also
 * has a static parser that turns "id:level" pairs separated by ';' into actor info entries.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// AI 数据
/// </summary>
[Serializable]
public class WCGAIRefObj: GarvaFen._IALBasicRefObj{
    public long id;
    
    public long _refId{
        get{
            return id;
        }
    }

    // 自动战斗流程ID
    public int auto_battle_id;

    public EWCGDifficulty difficulty;
    //player 拥有的 部队
    public List<WCGSimpleActorInfo> normal_actor_info;

    //player 拥有的 王 
    public List<WCGSimpleActorInfo> hero_actor_info;

    public long raceID;

	public int groupID;

    /// <summary>
    /// Splits on ';' and then on ':', so "1001:3;1002:5" gives two infos: (1001, level 3) and
    /// (1002, level 5). An entry with a missing or non-numeric part throws inside the try. That
    /// entry is logged and skipped, so the list holds only the entries that parsed. This version
    /// has no empty-string check, so "" yields one empty entry, which logs an error and leaves the
    /// list empty.
    /// </summary>
    public static List<WCGSimpleActorInfo> readSimpleActorInfoList(string _str){
        List<WCGSimpleActorInfo> list = new List<WCGSimpleActorInfo>();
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
            catch(Exception)
            {
                Debug.LogError("AI refObj init error, check AiFrom");
                continue;
            }
        }
        return list;
    }
}



/// <summary>
/// The ref sets in this file differ only in their row type and objName. The asset path is the same
/// for all of them.
/// </summary>
public class WCGSOAIRefSet : GarvaFen._TALSOBasicRefSet<WCGAIRefObj>{
    public static string assetPath {
        get {
            return "refdata/game_refdata";
        }
    }

    public static string objName {
        get {
            return "ai";
        }
    }
}


// PVE 章节总表 数据
[Serializable]
public class WCGPVEChaperRefObj : GarvaFen._IALBasicRefObj {
	public long id;
	public string name; 
	public WCGGTextureIndex chaper_bg;

	public long _refId {
		get { return id;}
	}
}


//库存数据
public class WCGSOPVEChaperRefSet : GarvaFen._TALSOBasicRefSet<WCGPVEChaperRefObj>{
	public static string assetPath {
		get {
			return "refdata/game_refdata";
		}
	}

	public static string objName {
		get {
			return "pve_chaper";
		}
	}
}

/// <summary>
/// PVE 关卡数据
/// </summary>
[Serializable]
public class WCGPVELevelRefObj: GarvaFen._IALBasicRefObj{
    public long id;
    
    public long _refId {
        get {
            return id;
        }
    }

	public int level_index;
	public long dungeon_id;
	public string name;
	public string level_des;
	public WCGGSpriteIndex icon;
	public WCGGTextureIndex level_detail_icon;//关卡详细图片
	public string ui_pos;
	public long rewardId;
	public List<long> ai_id_list;
	public long chaper_id;

	// 是否能无限次挑战
	public bool can_repeat_challenge;
}




public class WCGSOPVELevelRefSet : GarvaFen._TALSOBasicRefSet<WCGPVELevelRefObj>{
    public static string assetPath {
        get {
            return "refdata/game_refdata";
        }
    }

    public static string objName {
        get {
            return "pve_level";
        }
    }
}
