/*
 * Describes a resource as an asset path plus an object name. It is parsed from "path:name" text
 * and written back out as "path/name" or "path:name". readSpecialNoticeInfoList splits a
 * '|'-separated string and parses each entry with readIndex.
 */
using System;
using System.Collections.Generic;
using LitJson;

/// <summary>
/// 资源路径描述信息
/// </summary>
[Serializable]
public class WCGCommonAssetPathInfo{
	/// <summary>
	/// 资源路径
	/// </summary>
    public string assetPath;

	/// <summary>
	/// 窗口物体名称
	/// </summary>
    public string wndObjName;


	/// <summary>
	/// Empty parts are removed before the count check, so "a::b" still yields a and b. Parts after
	/// the second are ignored. With fewer than two parts, a warning is logged and both fields stay
	/// unchanged.
	/// </summary>
	public void readIndex(string _str, string _columnName = ""){
		string[] arr = _str.Split(new string[]{":"},StringSplitOptions.RemoveEmptyEntries);
		if(arr.Length < 2) {
			UnityEngine.Debug.LogWarning("没有配置 对象名! columnName: " + _columnName);
			return;
		}
		assetPath = arr[0];
		wndObjName = arr[1];
	}

	/// <summary>
	/// Null or empty input gives an empty list. An empty entry between two '|' still adds an info
	/// whose fields stay null.
	/// </summary>
	public static List<WCGCommonAssetPathInfo> readSpecialNoticeInfoList(string _str){
		var list = new List<WCGCommonAssetPathInfo>();
		if(_str == null || _str.Length <= 0){
			return list;
		}

		var arr = _str.Split(new char[]{ '|'});
		for(int i = 0; i < arr.Length; i++){
			WCGCommonAssetPathInfo info = new WCGCommonAssetPathInfo();
			info.readIndex(arr[i], string.Empty);
			list.Add(info);
		}
		return list;
	}
	
	public string makeIndexName() {
		return assetPath + "/" + wndObjName; 
	}

	public override string ToString () {
		return string.Format ("{0}:{1}", assetPath, wndObjName);
	}

	
}
