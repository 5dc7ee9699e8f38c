/// <summary>
/// Holds per-level guild settings (experience needed to upgrade, member cap and daily sign-in
/// reward id), keyed by level, and a set that locates the guild_level data in the shared bundle.
/// </summary>
[System.Serializable]
public class WCGGuildLevelRefObj : GarvaFen._IALBasicRefObj {
				public long   	level; //	等级    
				public int   	upgrade_need_exp; //	升级需要的经验    
				public int   	max_member_num; //	最大成员数量    
				public long   	daily_sign_reward_id; //	公会每日签到奖励id    
		public long _refId
    {
				                    get {
				                     		         		// The level number itself is the lookup key, so
				                     		         		// level 3 is found under key 3, and rows that repeat
				                     		         		// a level share one key.
				                     		         		return level;
                    			}		
		                
    }
}	
public class WCGSOGuildLevelRefSet : GarvaFen._TALSOBasicRefSet< WCGGuildLevelRefObj >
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
            return "guild_level";
        }
    }
}
