/// <summary>
/// Describes an activity chest row with its name, a description and its arguments, a reward id, an
/// icon and the activity score needed to claim it, keyed by id. The set names the task_active_box
/// data.
/// </summary>
[System.Serializable]
public class WCGTaskActiveBoxRefObj : GarvaFen._IALBasicRefObj {
				public long   	id; //	活跃度宝箱Id    
				public string   	name; //	名称    
				public string   	desc; //	描述    
				public System.Collections.Generic.List< string >  	desc_args; //	描述参数    
				public long   	reward_id; //	奖励Id    
				public WCGGSpriteIndex   	icon; //	图标【前3个为普通宝箱，最后的是特殊宝箱】    
				/// <summary>
				/// Holds the score threshold for claiming this chest; the reward to grant is taken
				/// from reward_id.
				/// </summary>
				public int   	need_active_score; //	领取活跃度宝箱时需要的活跃度值    
		public long _refId
    {
				                    get {
				                     		         		return id;
                    			}		
		                
    }
}	
public class WCGSOTaskActiveBoxRefSet : GarvaFen._TALSOBasicRefSet< WCGTaskActiveBoxRefObj >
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
            return "task_active_box";
        }
    }
}
