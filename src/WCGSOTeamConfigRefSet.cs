/// <summary>
/// Holds a squad layout with its caps on mercenaries and heroes, a display name and a description,
/// keyed by id. The set locates the team_config data in the shared bundle.
/// </summary>
[System.Serializable]
public class WCGTeamConfigRefObj : GarvaFen._IALBasicRefObj {
				public long   	id; //	编队配置Id    
				public int   	max_army_count; //	编队的最大佣兵数量    
				public int   	max_hero_count; //	编队的最大英雄数量    
				public string   	name; //	显示名称    
				public string   	desc; //	描述    
		public long _refId
    {
				                    get {
				                     		         		return id;
                    			}		
		                
    }
}	
public class WCGSOTeamConfigRefSet : GarvaFen._TALSOBasicRefSet< WCGTeamConfigRefObj >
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
            return "team_config";
        }
    }
}
