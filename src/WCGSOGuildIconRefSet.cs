/// <summary>
/// Holds one guild icon row, made up of an id, a texture reference and a flag for creation at no
/// cost, keyed by its id. The set alongside gives the bundle path and the guild_icon object name.
/// </summary>
[System.Serializable]
public class WCGGuildIconRefObj : GarvaFen._IALBasicRefObj {
				public long   	id; //	Id    
				public WCGGTextureIndex   	texIcon; //	公会图标    
				public bool   	is_free; //	是否无消耗创建    
		public long _refId
    {
				                    get {
				                     		         		return id;
                    			}		
		                
    }
}	
public class WCGSOGuildIconRefSet : GarvaFen._TALSOBasicRefSet< WCGGuildIconRefObj >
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
            return "guild_icon";
        }
    }
}
