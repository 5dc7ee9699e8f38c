using System;

/// <summary>
/// 索引资源描述信息
/// Index of a platform sprite (login and SDK icons), the platform counterpart of WCGGSpriteIndex.
/// </summary>
[Serializable]
public class WCGPSpriteIndex:WCGBasicResIndexInfo
{
	public WCGPSpriteIndex():base(){}

	public override string assetPath{
		get{
			return "sprites/pspt_" + mainId;
		}
	}

	public override string objName{
		get{
			return "pspt_" + mainId + "_"  +subId;
		}
	}

	public static string getAssetPath(int _mainId){
	    return "sprites/pspt_" + _mainId;
	}

	public static string getObjName(int _mainId,int _subId){
	    return "pspt_" + _mainId + "_" +_subId;
	}
}
