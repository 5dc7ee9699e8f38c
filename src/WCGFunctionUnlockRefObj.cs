/*
 * Holds one unlock rule per function type, with its condition group and tip text. Rows are keyed
 * by the enum value of type, and a ref set names the "unlock" table.
 */
using System;

/// <summary>
/// 功能解锁数据
/// </summary>
[System.Serializable]
public class WCGFunctionUnlockRefObj : GarvaFen._IALBasicRefObj {
	public EWCGFunctionType type;
	public WCGTutorialConditionGroupObj condition_group_obj;
	public string unlock_tip;

	public long _refId{
		get{
			// The enum is cast to int and then widened to long. Two rows with the same type
			// therefore share one key.
			return (int)type;
		}
	}
}


/// <summary>
/// 管理数据
/// </summary>
public class WCGSOFunctionUnlockRefSet : GarvaFen._TALSOBasicRefSet<WCGFunctionUnlockRefObj>{
    public static string assetPath {
        get {
            return "refdata/game_refdata";
        }
    }

    public static string objName {
        get {
            return "unlock";
        }
    }
}
