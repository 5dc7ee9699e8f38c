/// <summary>
/// Describes when each matching type opens and closes as seconds within a day, along with its
/// preparation time, a default dungeon and a reward id for display. The row is keyed by matching
/// type, and the set locates the match_open_info data.
/// </summary>
[System.Serializable]
public class WCGMatchOpenInfoRefObj : GarvaFen._IALBasicRefObj {
				public EWCGMatchingType   	match_type; //	匹配类型    
				public long   	open_sec; //	开启时间【根据MatchType，使用一天中的秒数为表述】    
				public long   	close_sec; //	关闭时间【根据MatchType，使用一天中的秒数为表述】    
				public long   	prepare_time; //	匹配准备时间    
				public long   	default_dungeon; //	玩家首次使用该匹配类型时记录的游戏关卡    
				public long   	matching_reward_ref_id; //	匹配结束后的奖励配置Id【用于显示】    
		public long _refId
    {
				                    get {
				                     		         		// As with the arena rows, the key is the enum value
				                     		         		// cast to int, so there is one key per matching
				                     		         		// type, and rows that repeat a type collide.
				                     		         		return (int)match_type;
                    			}		
		                
    }
}	
public class WCGSOMatchOpenInfoRefSet : GarvaFen._TALSOBasicRefSet< WCGMatchOpenInfoRefObj >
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
            return "match_open_info";
        }
    }
}
