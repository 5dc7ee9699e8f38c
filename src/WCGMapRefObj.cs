using System;
using System.Collections.Generic;
using LitJson;

/// <summary>
/// 地图集团
/// </summary>
[Serializable]
public class WCGMapGroupObj {
	public int id;
	public WCGGSceneIndex scene;
	public List<int> friend;
	public List<int> share_view_group;
	public WCGCameraSettingInfo group_camera_setting;
	public long default_race;
	public bool is_mid_group;
	public List<int> auto_battle_id;
	public List<long> battle_task_id;
	// 战斗中玩家详情与友方人口的显示预制
	public WCGCommonAssetPathInfo player_detail_self_view_prefab;
	public WCGCommonAssetPathInfo player_detail_friend_view_prefab;
	public WCGCommonAssetPathInfo player_detail_enemy_view_prefab;
	public WCGCommonAssetPathInfo population_friend_view_prefab;
	/// <summary>
	/// Unlike the other lists, this one is initialised here because setShareResList appends to it.
	/// </summary>
	public List<int> share_res_group = new List<int>();

	// 是否友方集团
	public bool isFriend(int _groupId) {
		// A group with no friend list has no friends.
		if (friend == null) {
			return false;
		}
		int count = friend.Count;
		for (int i = 0; i < count; ++i) {
			if (friend [i] == _groupId) {
				return true;
			}
		}
		return false;
	}

	// 设置共享资源的集团
	public void setShareResList(List<int> _campList) {
		if (_campList == null) {
			return;
		}
		for (int i = 0; i < _campList.Count; ++i) {
			if (_campList [i] == id) {
				continue;
			}
			share_res_group.Add(_campList [i]);
		}
	}
}

/// <summary>
/// 特殊提示窗口信息
/// </summary>
[Serializable]
public class WCGBattleSpecialNoticeInfo {
	public string assetPath;
	public string wndObjName;

	/// <summary>
	/// Expects "assetPath:objName". Empty parts are dropped first, so "a::b" still parses. With
	/// fewer than two parts it logs a warning and leaves both fields unchanged.
	/// </summary>
	public void readIndex(string _str, string _columnName = "") {
		string[] arr = _str.Split(new string[]{":"}, StringSplitOptions.RemoveEmptyEntries);
		if (arr.Length < 2) {
			UnityEngine.Debug.LogWarning("没有配置 特殊提示窗口对象名! columnName: " + _columnName);
			return;
		}
		assetPath = arr[0];
		wndObjName = arr[1];
	}

	/// <summary>
	/// Entries are separated by '|'. Empty entries are kept and produce an info whose fields stay
	/// null.
	/// </summary>
	public static List<WCGBattleSpecialNoticeInfo> readSpecialNoticeInfoList(string _str) {
		var list = new List<WCGBattleSpecialNoticeInfo>();
		if (_str == null || _str.Length <= 0) {
			return list;
		}

		var arr = _str.Split(new char[]{ '|'});
		for (int i = 0; i < arr.Length; i++) {
			WCGBattleSpecialNoticeInfo info = new WCGBattleSpecialNoticeInfo();
			info.readIndex(arr[i], string.Empty);
			list.Add(info);
		}
		return list;
	}

	/// <summary>
	/// Builds "path/obj", so the config "ui/notice:wnd_a" becomes "ui/notice/wnd_a".
	/// </summary>
	public string makeIndexName() {
		return assetPath + "/" + wndObjName;
	}

	public override string ToString () {
		return string.Format ("{0}:{1}", assetPath, wndObjName);
	}
}

/// <summary>
/// 阵营数据
/// </summary>
[Serializable]
public class WCGCampObj {
	public int map_id;
	public int camp_id;
	public List<int> group_list;
	public int share_group;
}

/// <summary>
/// 怪物初始数据
/// </summary>
[Serializable]
public class WCGMobObj {
	public long refresh_id;
	public EWCGUnitType unit_type;
	public long mobId;
	public int level;
	public int groupId;
	public DLMapPos pos;
	public List<long> death_effect_id;
	/// <summary>
	/// Initialised so a mob with no patrol points has an empty list rather than null.
	/// </summary>
	public List<DLMapPos> patrolPos = new List<DLMapPos>();
}

/// <summary>
/// 点数据
/// </summary>
[Serializable]
public class WCGPointObj {
	public int point_id;
	public DLMapPos pos;
	public int radius;

	public override string ToString () {
		return string.Format ("{0} : {1}", pos, radius);
	}
}

/// <summary>
/// 线段数据
/// </summary>
[Serializable]
public class WCGSegmentObj {
	public int groupId;
	public int point_id;
	public int next_point_id;
	public int research_distance;
	public int area_id;
	public bool is_research_enable;
}

/// <summary>
/// 区域数据
/// </summary>
[Serializable]
public class WCGAreaObj {
	public int area_id;
	public int groupId;
	public WCGVector pos_a;
	public WCGVector pos_b;
	public List<DLMapPos> point_list;
}

/// <summary>
/// 人口步阶
/// </summary>
[Serializable]
public class WCGPopulationStep {
	public int populationPer;
	public int resRewardPer;
	public EWCGPopulationStepType stepType;

	/// <summary>
	/// Parses "populationPer:resRewardPer[:stepType]" entries separated by ';'. "50:10;80:20" gives
	/// two steps with the default stepType. Entries with fewer than two parts are skipped. A type
	/// name is matched case-insensitively, and a bad number or unknown name throws.
	/// </summary>
	public static List<WCGPopulationStep> readPopulationStepList(string _str) {
		List<WCGPopulationStep> list = new List<WCGPopulationStep>();
		if (string.IsNullOrEmpty(_str)) {
			return list;
		}
		string[] strs = _str.Split(';');
		foreach (string str in strs) {
			if (string.IsNullOrEmpty(str)) {
				continue;
			}
			string[] values = str.Split(':');
			if (values.Length < 2) {
				continue;
			}
			WCGPopulationStep step = new WCGPopulationStep();
			step.populationPer = int.Parse(values[0]);
			step.resRewardPer = int.Parse(values[1]);
			if (values.Length > 2) {
				step.stepType = (EWCGPopulationStepType)Enum.Parse(typeof(EWCGPopulationStepType), values[2], true);
			}
			list.Add(step);
		}
		return list;
	}
}

/// <summary>
/// 城市等级对应的人口步阶
/// </summary>
[Serializable]
public class WCGCityLevelPopulationStep {
	public int city_level;
	public List<WCGPopulationStep> population_step_list;

	// 取得人口比例对应的步阶
	public WCGPopulationStep getWCGPopulationResRewardPer(float _populationPer) {
		if (_populationPer == 0f || population_step_list == null) {
			return null;
		}
		WCGPopulationStep result = null;
		for (int i = 0; i < population_step_list.Count; ++i) {
			WCGPopulationStep step = population_step_list [i];
			if (step == null) {
				continue;
			}
			if (_populationPer <= step.populationPer) {
				continue;
			}
			if (result == null || step.populationPer > result.populationPer) {
				result = step;
			}
		}
		return result;
	}

	/// <summary>
	/// Format is "cityLevel:steps|cityLevel:steps", for example "1:50:10;80:20|2:60:15". Only the
	/// first ':' splits off the level, so the step text keeps its own ':' separators. Entries
	/// without ':' are skipped.
	/// </summary>
	public static List<WCGCityLevelPopulationStep> readWCGCityPopulationStep(string _str) {
		List<WCGCityLevelPopulationStep> list = new List<WCGCityLevelPopulationStep>();
		if (string.IsNullOrEmpty(_str)) {
			return list;
		}
		string[] strs = _str.Split('|');
		foreach (string str in strs) {
			if (string.IsNullOrEmpty(str)) {
				continue;
			}
			int index = str.IndexOf(':');
			if (index == -1) {
				continue;
			}
			WCGCityLevelPopulationStep info = new WCGCityLevelPopulationStep();
			info.city_level = int.Parse(str.Substring(0, index));
			info.population_step_list = WCGPopulationStep.readPopulationStepList(str.Substring(index + 1));
			list.Add(info);
		}
		return list;
	}
}

/// <summary>
/// 地图 data
/// </summary>
[Serializable]
public class WCGMapRefObj : GarvaFen._IALBasicRefObj {
	public long mapId;
	public string name;
	public string desc;

    public WCGGTextureIndex icon;
    public WCGGTextureIndex minimap;
    public WCGGTextureIndex tex_sandtable;      // map picture of the match screens
	public WCGGTerrainIndex terrian;

	public List<int> player_group_list;
	public List<WCGCampObj> camp_list;
	public List<WCGMapGroupObj> groupList;
	public List<WCGSegmentObj> segmentList;
	public List<WCGPointObj> pointList;
	public List<WCGMobObj> mobList;
	public List<WCGAreaObj> areaList;

	public List<WCGCityLevelPopulationStep> population_step_list;

	public List<WCGBattleSpecialNoticeInfo> special_notice_list;

	public WCGVector pos_a;
	public WCGVector pos_b;

	public float shadow_alpha;

	
	public int min_camera_size;
	public int max_camera_size;

	// 投降时间
	public long surrender_time;
	// 投降出现冷却时间
	public long surrender_cd;

	// EWCGDungeonSpecialType bits of the battle (DNG_SPE_TAG conditions)
	public long special_type;
	// battle sounds farther than this from the camera focus are stopped
	public float audio_to_screen_center_dis_for_stop;
	// ms after the last kill before a kill streak is reset
	public long continue_kill_reset_cula_time;
	// shake radius of a screen shake effect at rate 1 (0 means 1)
	public float base_shake_radius;

	/// <summary>
	/// Keyed by mapId; there is no separate id field.
	/// </summary>
	public long _refId {
		get {
			return mapId;
		}
	}

	//获取集团信息
	public WCGMapGroupObj GetGroupObj(int _groupId) {
		for (int i = 0; i < groupList.Count; ++i) {
			if (groupList[i].id == _groupId) {
				return groupList[i];
			}
		}
		return null;
	}

	// 取得城市等级对应的人口步阶配置
	public WCGCityLevelPopulationStep getPopulationStepInfo(int _cityLvl) {
		for (int i = 0; i < population_step_list.Count; ++i) {
			if (population_step_list [i] == null) {
				continue;
			}
			if (population_step_list [i].city_level != _cityLvl) {
				continue;
			}
			return population_step_list [i];
		}
		return null;
	}

	// 取得点配置
	public WCGPointObj getPoint(int _pointId) {
		for (int i = 0; i < pointList.Count; ++i) {
			WCGPointObj point = pointList [i];
			if (point.point_id != _pointId) {
				continue;
			}

			return point;
		}
		return null;
	}

	// 取得怪物初始数据
	public WCGMobObj getMobObj(long _refreshId) {
		for (int i = 0; i < mobList.Count; ++i) {
			WCGMobObj obj = mobList [i];
			if (obj.refresh_id != _refreshId) {
				continue;
			}
			return obj;
		}
		return null;
	}
	
}


public class WCGSOMapRefSet : GarvaFen._TALSOBasicRefSet<WCGMapRefObj>{
    public static string assetPath {
        get {
            return "refdata/game_refdata";
        }
    }

    public static string objName {
        get {
            return "map";
        }
    }
}


/// <summary>
/// 地形数据
/// </summary>
public class WCGSOTerrain : UnityEngine.ScriptableObject {
	// Size
	public int width;
	public int height;

	// Value
	public List<short> pointList = new List<short>();

	//生成二维数组 的 List
	public short[,] makeMapData() {
		// pointList is laid out in runs of height, so index i maps to [i / height, i % height].
		// With height 4, i = 9 goes to [2, 1]. Expects at most width*height values, and any cells
		// not filled stay 0.
		short[,] point2Darray = new short[width, height];
		for (int i = 0; i < pointList.Count; ++i) {
			int j = i / height;
			int k = i % height;
			point2Darray [j, k] = pointList [i];
		}
		return point2Darray;
	}


/// <summary>
	/// SO 资源地址
	/// </summary>
	public static string GetAssetPath(int _mainId){
	    return "terrain/terrain_" + _mainId;
	}
	
	/// <summary>
	/// SO 资源名称
	/// </summary>
	public static string GetObjName(int _mainId){
	    return "terrain_" + _mainId;
	}
}
