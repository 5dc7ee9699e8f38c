using System;

/// <summary>
/// 玩家等级升级 数据
/// </summary>
[Serializable]
public class WCGExplevelRefObj : GarvaFen._IALBasicRefObj {
	public int level;
	public long levle_exp;
	public long reward_id;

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
