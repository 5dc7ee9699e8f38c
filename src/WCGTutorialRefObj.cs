/*
 * Defines tutorial reference data, built on a node id made of a UI stage type and a sub-scene
 * type. Window infos give an asset path and object name. Edge rows link a start node to an end
 * node with a window, and out-of-combat rows tie a condition group to a window and an end node.
 * Node ids compare by value through ==, Equals and GetHashCode, so they can be matched or used as
 * dictionary keys. Static readers build nodes from "stage:scene" text and window lists from
 * '|'-separated "path:name" entries.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 教程唯一ID
/// </summary>
[Serializable]
public class WCGTutorialNodeID{
	public EWCGUIStageType eStageType;	//层级界面
	public EWCGUISceneType eSceneType;	//子场景界面

	public WCGTutorialNodeID(){
		
	}

	public WCGTutorialNodeID(EWCGUIStageType _stageType, EWCGUISceneType _sceneType){
		eStageType = _stageType;
		eSceneType = _sceneType;
	}

	/// <summary>
	/// ReferenceEquals keeps the null checks from calling this operator again. Two nulls are equal
	/// and one null is not; otherwise both enum fields must match.
	/// </summary>
	public static bool operator == (WCGTutorialNodeID a, WCGTutorialNodeID b) {
		if (ReferenceEquals (a, b)) {
			return true;
		}
		if (ReferenceEquals (a, null) || ReferenceEquals (b, null)) {
			return false;
		}
		if (a.eStageType != b.eStageType || a.eSceneType != b.eSceneType) {
			return false;
		}
		return true;
	}

	public static bool operator != (WCGTutorialNodeID a, WCGTutorialNodeID b) {
		return !(a == b);
	}

	/// <summary>
	/// A null or an object of another type gives false. Otherwise the result matches == for the
	/// same pair.
	/// </summary>
	public override bool Equals (object obj) {
		if (obj is WCGTutorialNodeID){
			WCGTutorialNodeID id = obj as WCGTutorialNodeID;
			if (id.eStageType != eStageType || id.eSceneType != eSceneType) {
				return false;
			}
			return true;
		}
		return false;
	}

	/// <summary>
	/// Equal ids always hash equally. Different ids can collide; for example, values (1, 2) and (2,
	/// 1) both XOR to 3, which only slows dictionary lookups.
	/// </summary>
	public override int GetHashCode () {
		return eStageType.GetHashCode ()^eSceneType.GetHashCode ();
	}

	public override string ToString () {
		return string.Format ("stage: {0},  scene： {1}", eStageType, eSceneType);
	}

	/// <summary>
	/// Enum names are matched case-insensitively, and Enum.Parse also accepts numeric text. A
	/// missing part, an unknown name or any other parse error returns null instead of throwing.
	/// Parts after the second are ignored, and empty parts are kept, so "::x" fails and gives null.
	/// </summary>
	public static WCGTutorialNodeID readNode(string _str){
		var arr = _str.Split(':');
		if(arr.Length < 2){
			return null;
		}
		try {
			var id = new WCGTutorialNodeID();
			id.eStageType = (EWCGUIStageType)Enum.Parse(typeof(EWCGUIStageType), arr[0], true);
			id.eSceneType = (EWCGUISceneType)Enum.Parse(typeof(EWCGUISceneType), arr[1], true);
			return id;
		} catch (Exception){
			return null;
		}
	}
}

/// <summary>
/// 教程窗口信息
/// </summary>
[Serializable]
public class WCGBattleTutorialLevelInfo {
	public string assetPath;
	public string wndObjName;

	/// <summary>
	/// Uses the same rules as the other readIndex methods. Empty parts are dropped, and with fewer
	/// than two parts it only warns and leaves both fields as they were.
	/// </summary>
	public void readIndex(string _str, string _columnName = "") {
		string[] arr = _str.Split(new string[]{":"}, StringSplitOptions.RemoveEmptyEntries);
		if (arr.Length < 2) {
			UnityEngine.Debug.LogWarning("没有配置 教程窗口对象名! columnName: " + _columnName);
			return;
		}
		assetPath = arr[0];
		wndObjName = arr[1];
	}

	/// <summary>
	/// Sets both fields directly, with no parsing or check.
	/// </summary>
	public void setValue(string _strAssetPath, string _objName) {
		assetPath = _strAssetPath;
		wndObjName = _objName;
	}

	/// <summary>
	/// Null or empty input gives an empty list. Each '|'-separated entry, even an empty one, adds
	/// an info, and an info that fails to parse keeps null fields.
	/// </summary>
	public static List<WCGBattleTutorialLevelInfo> readSpecialNoticeInfoList(string _str) {
		var list = new List<WCGBattleTutorialLevelInfo>();
		if (_str == null || _str.Length <= 0) {
			return list;
		}

		var arr = _str.Split(new char[]{ '|'});
		for (int i = 0; i < arr.Length; i++) {
			WCGBattleTutorialLevelInfo info = new WCGBattleTutorialLevelInfo();
			info.readIndex(arr[i], string.Empty);
			list.Add(info);
		}
		return list;
	}

	/// <summary>
	/// Null fields concatenate as empty strings, so an info that never parsed yields "/".
	/// </summary>
	public string makeIndexName() {
		return assetPath + "/" + wndObjName;
	}

	public override string ToString () {
		return string.Format ("{0}:{1}", assetPath, wndObjName);
	}
}

/// <summary>
/// 跳转引导列表
/// </summary>
[Serializable]
public class WCGTutoriaEdgeRef : GarvaFen._IALBasicRefObj {
	public long id;
	public WCGTutorialNodeID start_node_id;
	public WCGTutorialNodeID end_node_id;

	public WCGBattleTutorialLevelInfo tutorial_info;

	public long _refId {
		get { return id;}
	}
}


public class WCGSOOCTutorialEdgeRefSet : GarvaFen._TALSOBasicRefSet<WCGTutoriaEdgeRef> {
	public static string assetPath {
		get {
			return "refdata/game_refdata";
		}
	}

	public static string objName {
		get {
			return "tutorial_edge";
		}
	}
}




/// <summary>
/// 引导数据
/// </summary>
[Serializable]
public class WCGOutCombatTutorialRef : GarvaFen._IALBasicRefObj {
	public long id;
	public WCGTutorialConditionGroupObj condition_group_obj;
	public WCGBattleTutorialLevelInfo tutorial_info;
	public WCGTutorialNodeID end_node_id;
	public bool is_disenable;

	public long _refId {
		get { return id;}
	}
}

/// <summary>
/// 库存数据
/// </summary>
public class WCGSOOutCombatTutorialRefSet : GarvaFen._TALSOBasicRefSet<WCGOutCombatTutorialRef> {
	public static string assetPath {
		get {
			return "refdata/game_refdata";
		}
	}

	public static string objName {
		get {
			return "tutorial";
		}
	}
}
