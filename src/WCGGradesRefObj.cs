/*
 * Holds one serializable row per grade, with its description, icon, reward ids, dungeon id list,
 * mail and reset values and display prefab, keyed by id. A ref set names the "grades" table.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 玩家国家爵位 数据
/// </summary>
[Serializable]
public class WCGGradesRefObj : GarvaFen._IALBasicRefObj {
	public long id;
	public string grades_des;
	public WCGGTextureIndex icon ;
	public int upgrade_star_honer;
	public List<long> reward_ids;
	public long reward_id;			// season reward
	public long daily_reward_id;	// daily ladder reward (0: none)
	public List<long> unlock_dungeon_list;
    public int mail_id;
    public int reset_grades;
	/// <summary>
	/// Because this uses WCGCommonAssetPathInfo, the prefab is given as an asset path plus an
	/// object name.
	/// </summary>
	public WCGCommonAssetPathInfo grade_prefab;

	public long _refId {
		get {
			return id;
		}
	}
}



/// <summary>
/// 管理数据
/// </summary>
public class WCGSOGradesRefSet : GarvaFen._TALSOBasicRefSet<WCGGradesRefObj>{
	public static string assetPath {
		get {
			return "refdata/game_refdata";
		}
	}

	public static string objName {
		get {
			return "grades";
		}
	}
}
