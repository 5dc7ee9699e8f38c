/*
 * Declares reference-data sets, each a subclass of _TALSOBasicRefSet over one row type, that
 * expose static assetPath and objName values pairing a resource path with an object name. All the
 * ref sets here share the path "refdata/game_refdata" and differ only in row type and object name.
 * The common-info ScriptableObject uses "settings/common_info" instead. The file also holds a
 * parser for "path:name" resource strings joined by '|', and the general row with fixed id 1000
 * that carries global tuning values, including a tiered lookup of paid task-swap prices.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using GarvaFen;

/// <summary>
/// The other ref sets in this file repeat this shape, changing only the row type and the string
/// returned by objName.
/// </summary>
public class WCGSODefenceTypeRefSet : _TALSOBasicRefSet<WCGDefenceTypeRefObj>
{
	public WCGSODefenceTypeRefSet()
	{ 
	}


	/// <summary>
	/// Static, so it is read from the type rather than an instance; the getter returns the same
	/// literal on every call.
	/// </summary>
	public static string assetPath
	{
		get
		{
			return "refdata/game_refdata";
		}
	}

	public static string objName
	{
		get
		{
			return "defence_type";
		}
	}
}
public class WCGSODetectorCharacterRefSet : _TALSOBasicRefSet<WCGDetectorCharacterRefObj>
{
	public WCGSODetectorCharacterRefSet()
	{ 
	}


	public static string assetPath
	{
		get
		{
			return "refdata/game_refdata";
		}
	}

	public static string objName
	{
		get
		{
			return "detector_character";
		}
	}
}
public class WCGSOEmailRefSet : _TALSOBasicRefSet<WCGEmailRefObj>
{
	public WCGSOEmailRefSet()
	{ 
	}


	public static string assetPath
	{
		get
		{
			return "refdata/game_refdata";
		}
	}

	public static string objName
	{
		get
		{
			return "email";
		}
	}
}
public class WCGSOEquipRefSet : _TALSOBasicRefSet<WCGEquipRefObj>
{
	public WCGSOEquipRefSet()
	{ 
	}


	public static string assetPath
	{
		get
		{
			return "refdata/game_refdata";
		}
	}

	public static string objName
	{
		get
		{
			return "equip";
		}
	}
}
public class WCGSOFaceInBattleRefSet : _TALSOBasicRefSet<WCGFaceInBattleRefObj>
{
	public WCGSOFaceInBattleRefSet()
	{ 
	}


	public static string assetPath
	{
		get
		{
			return "refdata/game_refdata";
		}
	}

	public static string objName
	{
		get
		{
			return "face_in_battle";
		}
	}
}
/// <summary>
/// A resource reference written as "assetPath:wndObjName", with several of them joined by '|' in
/// one string.
/// </summary>
[Serializable]
public class WCGBattleFaceResPathInfo
{
    public string assetPath;
    public string wndObjName;

    public WCGBattleFaceResPathInfo()
    {
    }

    /// <summary>
    /// Splits on ':' and drops empty pieces, so "a::b" gives "a" and "b", and "a:b:c" keeps "a" and
    /// "b" and ignores "c". With ":b" only one piece remains, so it logs a warning and leaves both
    /// fields unchanged, which are null on a new instance. _columnName is used only in that
    /// warning.
    /// </summary>
    public void readIndex(string _str, string _columnName = "")
    {
        var strs = _str.Split(new string[] { ":" }, StringSplitOptions.RemoveEmptyEntries);
        if (strs.Length < 2)
        {
            Debug.LogWarning("没有配置 对象名! columnName: " + _columnName);
            return;
        }
        assetPath = strs[0];
        wndObjName = strs[1];
    }

    /// <summary>
    /// Null or empty input returns an empty list. The '|' split keeps empty pieces, so "a:b||c:d"
    /// yields three entries: the middle one logs a warning and is still added with null fields.
    /// </summary>
    public static List<WCGBattleFaceResPathInfo> readSpecialNoticeInfoList(string _str)
    {
        List<WCGBattleFaceResPathInfo> infoList = new List<WCGBattleFaceResPathInfo>();
        if (_str == null || _str.Length <= 0)
        {
            return infoList;
        }
        string[] sl = _str.Split('|');
        for (int i = 0; i < sl.Length; i++)
        {
            WCGBattleFaceResPathInfo info = new WCGBattleFaceResPathInfo();
            info.readIndex(sl[i]);
            infoList.Add(info);
        }

        return infoList;
    }



    /// <summary>
    /// Joins with '/', unlike ToString, which uses ':'. Only the ToString form can be parsed back
    /// by readIndex, and only when neither field is empty or contains ':'.
    /// </summary>
    public string makeIndexName()
    {
        return assetPath + "/" + wndObjName;
    }

    public override string ToString()
    {
        return string.Format("{0}:{1}", assetPath, wndObjName);
    }
}
public class WCGSOFastChatRefSet : _TALSOBasicRefSet<WCGFastChatRefObj>
{
	public WCGSOFastChatRefSet()
	{ 
	}


	public static string assetPath
	{
		get
		{
			return "refdata/game_refdata";
		}
	}

	public static string objName
	{
		get
		{
			return "fastchat";
		}
	}
}
/// <summary>
/// Shared scene, camera, prefab, asset bundle and material settings stored as a Unity asset; unlike
/// the ref sets, it is a ScriptableObject rather than a row set.
/// </summary>
[Serializable]
public class WCGSOGameCommonInfo : ScriptableObject
{
    public WCGGSceneIndex mainSceneIndex;
    public WCGCameraSettingInfo mainCameraSettingInfo;

    public WCGActorModel prefab_actor;
    public WCGBuildingAreaView prefab_Go;

    public _AWCGBasicRangeTagMono team_skill_prefab;
    public _AWCGBasicRangeTagMono actor_def_rang_prefab;   // range marker of a building being placed
    public List<WCGMonoSkillIndicator> skill_indicator_list;

    public List<string> commonAssetBundlePathList;

    public Material guiGrayMat;
    public Texture defaultTexture; // 延迟加载纹理未到时显示的默认纹理

    public WCGSOGameCommonInfo()
    {
    }

    public static string assetPath
    {
        get
        {
            return "settings/common_info";
        }
    }

    public static string objName
    {
        get
        {
            return "game_common_info";
        }
    }
}
[Serializable]
public class WCGGeneralRefObj : _IALBasicRefObj
{
    /// <summary>
    /// Every instance reports id 1000, the same value as WCGSOGeneralRefSet.generalId.
    /// </summary>
    public long _refId
    {
        get
        {
            return 1000;
        }
    }

    public long summon_need_scorenum;
    public int summon_poz_num;                  // summon stone slots
    public int summon_time_price;               // gems per minute to speed a stone up
    public long pve_level_for_rename;           // PVE level to pass before renaming
    public int quick_message_max_count;
    public int battle_communication_cd_ms;
    public bool disableVoice;
    public int room_password_min_length;
    public int room_password_max_length;
    public int custom_battle_max_audience_num;
    public List<long> custom_battle_join_room_grades;
    public int daily_task_max_num;
    public int daily_task_free_change_nun;      // free task swaps a day
    public List<WCGTimesPrice> daily_task_change_price_list;  // gem price by paid swap count
    public int task_weekly_active_max;
    public long guild_join_cd;                  // seconds before joining a guild again
    public List<long> guild_join_condition_list;
    public long guild_create_gem_cost;
    public long guild_change_name_cost;
    public long guild_change_icon_cost;
    public long guild_change_national_cost;
    public int guild_recommend_count_per_page;
    public int guild_name_min_length;
    public int guild_name_max_length;
    public int guild_manifesto_min_length;
    public int guild_manifesto_max_length;
    public string guild_default_manifesto;
    public int guild_chat_send_cd_sec;
    public long week_silver_upper_limit;        // silver a player may win in battles a week
    public long week_guild_exp_upper_limit;     // guild exp a player may win in battles a week

    /// <summary>
    /// The price of paid task swap _times (from 1): the tier with the most swaps not above it.
    /// </summary>
    public WCGTimesPrice getTimesPrice(int _times)
    {
        // Example: tiers with times 1, 3 and 5 and _times 4 give the tier 3; _times 0 gives null.
        // List order does not matter, null entries are skipped, and a null list returns null. If
        // two tiers share the same times, the first one wins, because the comparison is strict.
        WCGTimesPrice result = null;
        for (int i = 0; daily_task_change_price_list != null && i < daily_task_change_price_list.Count; i++)
        {
            WCGTimesPrice price = daily_task_change_price_list[i];
            if (price != null && price.times <= _times && (result == null || price.times > result.times))
            {
                result = price;
            }
        }
        return result;
    }
    public long week_exp_upper_limit;

    public List<Int32> damage_factor;
    public Int32 pre_operation_num;

    public Int32 min_crit_damage;

    public Int64 military_rank_buff_id;


    public Int32 melee_dis;

    public WCGGSpriteIndex population_icon;


    public Int64 surrender_show_time;

    public Int64 max_free_change_name_num;
    public WCGGoodsPriceInfoObj rename_cost;
    public Int32 max_name_length;
    public Int32 min_name_length;

    public Int32 composite_queue;
    public Int32 max_composite_queue;
    public WCGGoodsPriceInfoObj card_up_cost;

    public float per_coin_acce_time;
    public List<WCGGoodsPriceInfoObj> add_card_queue_cost;
    public Int32 max_friend_count;

    public float search_during_time;


    public List<EWCGLanguage> show_lang_list;


    public Int64 defult_player_icon;
    public List<WCGGTextureIndex> robot_icon_list;


    public List<WCGGradeInfo> custom_battle_robot_grade;

    public Int64 binding_email_rewardId;

    public int daily_exp_upper_limit;

    public int daily_exp_upper_limit_added_per;
    public int first_battle_dungeonid;
    public Int64 binding_email_cd;
    public int per_page_live_num;

    public Int64 grade_with_robot;
    public Int64 grade_with_robot_time;
    public Int32 max_pending_produce_count;

    /// <summary>
    /// Unlike most fields here, these have initializers, so a newly constructed instance starts
    /// with these values until something assigns them.
    /// </summary>
    public short injury_dodge_height = 50;
    public Int32 injury_height_dodge_chance = 2000;
    public short can_view_delta_height = 100;
    public short can_walk_delta_height = 50;

    public Int64 binding_email_mailId;

    public Int64 first_tutorial_id = 2;
    public Int64 first_tutorial_PVE_Level = 1001; //新手教学区域1 -1001；

    public Int32 ranking_show_count = 3; //榜单上传当年冠军的个数

    public Int64 vs2_open_sec;
    public Int64 vs2_close_sec;
    public Int64 vs2_prepare_time;

    public int battle_with_robot_first_num;

}
public class WCGSOGeneralRefSet : _TALSOBasicRefSet<WCGGeneralRefObj>
{
	/// <summary>
	/// A const, so its value is built into every caller; it must stay equal to the 1000 returned by
	/// WCGGeneralRefObj._refId.
	/// </summary>
	public const Int64 generalId = 1000;
	public WCGSOGeneralRefSet()
	{ 
	}


	public static string assetPath
	{
		get
		{
			return "refdata/game_refdata";
		}
	}

	public static string objName
	{
		get
		{
			return "general";
		}
	}
}
