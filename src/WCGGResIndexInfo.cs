/*
 * Maps a resource index, made of the mainId and subId from the base class, to the asset path and
 * object name of audio, scenes, effects, sprites, textures, models, terrain or pscenes. Each
 * subclass overrides assetPath and objName with its own prefix. Several subclasses also expose
 * static getters that build the same strings from raw ids, with no instance needed. The abstract
 * base adds a test for mainId 0, a shallow clone and a null-tolerant equality check on the two
 * ids.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 索引资源描述信息
/// </summary>
[Serializable]
public class WCGGAudioIndex:WCGBasicResIndexInfo{

	public WCGGAudioIndex():base(){}
	
	public override string assetPath{
		get{
			// For example, mainId 3 and subId 7 give the asset "audio/audio_3" and the object
			// "audio_3_7".
			return "audio/audio_" + mainId;
		}
	}
	
	public override string objName{
		get{
			return "audio_" + mainId + "_"  +subId;
		}
	}
    
	/// <summary>
	/// These static getters must keep the same format as the instance properties above, or the two
	/// routes would name different resources.
	/// </summary>
	public static string getAssetPath(int _mainId){
	    return "audio/audio_" + _mainId; 
	}
	
	public static string getObjName(int _mainId,int _subId){
	    return "audio_" + _mainId + "_" +_subId;
	}
}

/// <summary>
/// 索引资源描述信息
/// </summary>
[Serializable]
public class WCGGSceneIndex:WCGBasicResIndexInfo{

	public WCGGSceneIndex():base(){}
	
	public override string assetPath{
		get{
			return "scenes/gscene_" + mainId;
		}
	}
	
	public override string objName{
		get{
			return "gscene_" + mainId + "_"  +subId;
		}
	}
}

/// <summary>
/// 索引资源描述信息
/// </summary>
[Serializable]
public class WCGGSfxIndex:WCGBasicResIndexInfo{

	public WCGGSfxIndex():base(){}
	
	public override string assetPath{
		get{
			return "sfx/sfx_" + mainId;
		}
	}
	
	public override string objName{
		get{
			return "sfx_" + mainId + "_"  +subId;
		}
	}
	public static string getAssetPath(int _mainId){
	    return "sfx/sfx_" + _mainId; 
	}
	
	public static string getObjName(int _mainId,int _subId){
	    return "sfx_" + _mainId + "_" +_subId;
	}
}

/// <summary>
/// 索引资源描述信息
/// </summary>
[Serializable]
public class WCGGSpriteIndex:WCGBasicResIndexInfo
{

	public WCGGSpriteIndex():base(){}

	public override string assetPath{
		get{
			return "sprites/spt_" + mainId;
		}
	}
	
	public override string objName{
		get{
			return "spt_" + mainId + "_"  +subId;
		}
	}

	/// <summary>
	/// Entries are separated by ';' and empty ones are dropped, so "a;;b" gives two indexes. Each
	/// entry is parsed by the inherited readIndex, with _columnName passed through for its
	/// messages.
	/// </summary>
	public static List<WCGGSpriteIndex> readIndexList(string _str, string _columnName = ""){
		List<WCGGSpriteIndex> list = new List<WCGGSpriteIndex>();
	    string[] strs = _str.Split(new string[]{";"},StringSplitOptions.RemoveEmptyEntries);
	    for(int i = 0; i < strs.Length; i++)
	    {
	        var item =  new WCGGSpriteIndex();
		    item.readIndex(strs[i],_columnName);
		    list.Add(item);
		}
		return list;
	}
    
	public static string getAssetPath(int _mainId){
	    return "sprites/spt_" + _mainId; 
	}
	
	public static string getObjName(int _mainId,int _subId){
	    return "spt_" + _mainId + "_" +_subId;
	}
}

/// <summary>
/// 索引资源描述信息
/// </summary>
[Serializable]
public class WCGGTextureIndex:WCGBasicResIndexInfo{

	public WCGGTextureIndex():base(){}
	
	public override string assetPath{
		get{
			return "textures/tex_" + mainId;
		}
	}
	
	public override string objName{
		get{
			return "tex_" + mainId + "_"  +subId;
		}
	}
    
	public static string getAssetPath(int _mainId){
	    return "textures/tex_" + _mainId; 
	}
	
	public static string getObjName(int _mainId, int _subId){
	    return "tex_" + _mainId + "_" +_subId;
	}
}

[Serializable]
public class WCGModelIndex : WCGBasicResIndexInfo {
	public WCGModelIndex() {
	}

	public override string assetPath{
		get{
			return "actor/actor_" + mainId;
		}
	}

	public override string objName{
		get{
			return "actor_" + mainId + "_" + subId;
		}
	}
}

/// <summary>
/// 索引资源描述信息
/// </summary>
[Serializable]
public class WCGGTerrainIndex:WCGBasicResIndexInfo{

	public WCGGTerrainIndex():base(){}
	
	public override string assetPath{
		get{
			return "terrain/terrain_" + mainId;
		}
	}
	
	public override string objName{
		get{
			// Unlike the other types, the terrain object name leaves out subId. All terrain
			// indexes with the same mainId therefore name the same object, matching
			// WCGSOTerrain.GetObjName.
			return "terrain_" + mainId;
		}
	}
}

/// <summary>
/// 索引资源描述信息
/// </summary>
[Serializable]
public class WCGPSceneIndex:WCGBasicResIndexInfo{

	public WCGPSceneIndex():base(){}
	
	public override string assetPath{
		get{
			return "scenes/pscene_" + mainId;
		}
	}
	
	public override string objName{
		get{
			return "pscene_" + mainId + "_"  +subId;
		}
	}
}

/// <summary>
/// 资源索引对象
/// 其子类标记被引用的数据文件资源索引位于哪个 数据包里
/// </summary>
[Serializable]
public abstract class WCGBasicResIndexInfo : ALBasicResIndexInfo {

	protected WCGBasicResIndexInfo():base(){}
	public abstract string assetPath{get;}
	public abstract string objName{get;}

	/// <summary>
	/// An index with main id 0 names no resource.
	/// </summary>
	public bool enable(){
		return mainId != 0;
	}

	/// <summary>
	/// MemberwiseClone copies field values only, so any reference-type fields are shared between
	/// the original and the clone.
	/// </summary>
	public object Clone(){
		return MemberwiseClone();
	}
    
	/// <summary>
	/// The casts to object make the first test a reference comparison, so the same instance or two
	/// nulls count as equal. If exactly one is null, the result is false. Otherwise the two are
	/// equal when both mainId and subId match, whatever the subclass, so a sprite index and a
	/// texture index with the same ids compare equal.
	/// </summary>
	public static bool IsEqual(WCGBasicResIndexInfo _a1,WCGBasicResIndexInfo _a2){
		if((object)_a1 == (object)_a2)return true;
		if(_a1 != null && _a2 != null){ return _a1.mainId == _a2.mainId && _a1.subId == _a2.subId;}
		return false;
	}
}
