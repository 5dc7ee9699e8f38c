/// <summary>
/// Maps an id to a sprite reference, not a texture reference as the guild icon row uses, for a
/// national icon keyed by that id. The set gives the bundle path and the national_icon object name.
/// </summary>
[System.Serializable]
public class WCGNationalIconRefObj : GarvaFen._IALBasicRefObj {
				public long   	id; //	Id    
				public WCGGSpriteIndex   	texIcon; //	国家icon    
		public long _refId
    {
				                    get {
				                     		         		return id;
                    			}		
		                
    }
}	
public class WCGSONationalIconRefSet : GarvaFen._TALSOBasicRefSet< WCGNationalIconRefObj >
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
            return "national_icon";
        }
    }
}
