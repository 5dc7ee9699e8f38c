/// <summary>
/// Configures a start-up ad keyed by ad_id. Each row holds the condition group that decides whether
/// it plays, flags for rollback, for running the previous node's entry effect and for automatic
/// removal, and two ways to find the backing prefab. The set locates the start_up_ad data.
/// </summary>
[System.Serializable]
public class WCGStartUpAdRefObj : GarvaFen._IALBasicRefObj {
				public long   	ad_id; //	广告ID    
				public WCGTutorialConditionGroupObj   	ad_condition; //	播放广告的条件，本身条件组存储    
				public bool   	is_can_roll_back_quit; //	广告出现时，是否支持回退状态    
				public bool   	is_do_last_node_enter; //	广告出现时，是否执行上一广告组的进入效果    
				public bool   	is_need_auto_remove; //	背后节点自动移除    
				public string   	mono_asset_path; //	广告播放底板预制体路径【优先使用】    
				public string   	mono_obj_name; //	广告播放底板预制体名称【在没有填写路径之前，使用该名称】    
		public long _refId
    {
				                    get {
				                     		         		return ad_id;
                    			}		
		                
    }
}	
public class WCGSOStartUpAdRefSet : GarvaFen._TALSOBasicRefSet< WCGStartUpAdRefObj >
{
    
    static public string assetPath
    {
        get
        {
            return "refdata/game_refdata.unity3d";
        }
    }
    static public string objName
    {
        get
        {
            return "start_up_ad";
        }
    }
}
