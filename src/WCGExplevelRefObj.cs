using System;
using System.Collections.Generic;

/// <summary>
/// 玩家等级升级 数据
/// </summary>
[Serializable]
public class WCGExplevelRefObj : GarvaFen._IALBasicRefObj {
	public int level;
	public long levle_exp;
	public long reward_id;
	public long daily_first_win_reward_id;
	public long daily_donate_point_max_num;
	public List<int> quality_donate_num_list;	// cards one member may donate to one guild request, by card quality

	public int getQualiyDonateNum(EWCGQuality _quality) {
		int index = (int)_quality;
		return quality_donate_num_list != null && index < quality_donate_num_list.Count ? quality_donate_num_list[index] : 0;
	}

	/// <summary>
	/// Keyed by the level number itself, so lookups go straight by level.
	/// </summary>
	public long _refId {
		get {
			return level;
		}
	}
}



/// <summary>
/// 管理数据
/// </summary>
public class WCGSOExpLevelRefSet : GarvaFen._TALSOBasicRefSet<WCGExplevelRefObj>{
	public static string assetPath {
		get {
			return "refdata/game_refdata";
		}
	}

	public static string objName {
		get {
			return "exp";
		}
	}
}
