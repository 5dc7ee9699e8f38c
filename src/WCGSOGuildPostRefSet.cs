/// <summary>
/// Describes a guild post with its type, display name, icon, head count and three permission flags
/// for managing the guild, handling requests and changing settings. The row is keyed by post_id,
/// and the set locates the guild_post data.
/// </summary>
[System.Serializable]
public class WCGGuildPostRefObj : GarvaFen._IALBasicRefObj {
				public long   	post_id; //	职位Id    
				public EWCGGuildPost   	post_type; //	职位类型    
				public string   	post_name; //	职位名称    
				public WCGGTextureIndex   	post_icon; //	公会职位logo icon    
				public int   	post_num; //	此职位的人数    
				public bool   	manage_guild; //	是否拥有管理公会的权利    
				public bool   	deal_request; //	是否能处理公会请求    
				public bool   	guild_setting; //	是否能设置公会信息    
		public long _refId
    {
				                    get {
				                     		         		// Keying on post_id rather than post_type means two
				                     		         		// rows may carry the same post type under different
				                     		         		// ids.
				                     		         		return post_id;
                    			}		
		                
    }
}	
public class WCGSOGuildPostRefSet : GarvaFen._TALSOBasicRefSet< WCGGuildPostRefObj >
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
            return "guild_post";
        }
    }
}
