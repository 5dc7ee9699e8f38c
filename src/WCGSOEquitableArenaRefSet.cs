/// <summary>
/// Describes one arena configuration row: the loss limit, reward ids for the win and loss displays,
/// the entry cost, the free-challenge interval, the dungeon list and two reward lists kept parallel
/// to it. The row is keyed by arena type rather than by an id field. The companion set gives the
/// shared bundle path and the equitable_arena object name.
/// </summary>
[System.Serializable]
public class WCGEquitableArenaRefObj : GarvaFen._IALBasicRefObj {
				public EWCGEquitableArenaType   	equitable_arena_type; //	竞技场的地图类型    
				public int   	equitable_arena_max_lose_num; //	公平竞技场的最大失败次数（一局失败需要失败回合数）    
				public long   	reward_high_show; //	胜场奖励Id    
				public long   	reward_low_show; //	败场奖励Id    
				public long   	reward_high_show_detail; //	胜场奖励Id（安享模式详细预览）    
				public long   	reward_low_show_detail; //	败场奖励Id（安享模式详细预览）    
				public WCGGoodsPriceInfoObj   	challenge_cost; //	进入挑战产生的花费【包含货币类型以及价格】    
				public long   	free_challenge_interval_time; //	每天在竞技场免费挑战的间隔时间    
				public System.Collections.Generic.List< long >  	dungeon_list; //	竞技场按关卡胜局的关卡列表    
				public string   	desc; //	竞技场的描述    
				public string   	name; //	竞技场类型的名称，用于显示    
				public WCGGTextureIndex   	texture_index; //	竞技场类型下的图像（和资源配置Id对应）    
				public System.Collections.Generic.List< long >  	win_reward_accumulate_list; //	累积胜利奖励多少场次后获得多少奖励关联Id（顺序与关卡列表一致，在安享玩法中起作用）    
				public System.Collections.Generic.List< long >  	cumulative_victory_reward_list; //	关卡对应累计胜利多少场后的奖励(顺序与关卡列表一致，在排名玩法中起作用)    
		public long _refId
    {
				                    get {
				                     		         		// The enum value is cast to int and then widened to
				                     		         		// long, so the key is the arena type's number; for
				                     		         		// example, a type whose value is 2 gives key 2. Two
				                     		         		// rows with the same arena type would therefore
				                     		         		// share one key.
				                     		         		return (int)equitable_arena_type;
                    			}		
		                
    }
}	
public class WCGSOEquitableArenaRefSet : GarvaFen._TALSOBasicRefSet< WCGEquitableArenaRefObj >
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
            return "equitable_arena";
        }
    }
}
