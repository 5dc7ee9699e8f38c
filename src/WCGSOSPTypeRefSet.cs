/// <summary>
/// Holds a description template and the expressions for its arguments, keyed directly by actor_id
/// so that lookups use the skill's actor id. The set names the sp_type object in the shared bundle.
/// </summary>
[System.Serializable]
public class WCGSPTypeRefObj : GarvaFen._IALBasicRefObj {
				public long   	actor_id; //	必须是一个技能ID，以ActorID表示    
				public string   	desc; //	描述    
				public System.Collections.Generic.List< string >  	desc_args_list; //	描述中参数对应产生的表达式    
		public long _refId
    {
				                    get {
				                     		         		return actor_id;
                    			}		
		                
    }
}	
public class WCGSOSPTypeRefSet : GarvaFen._TALSOBasicRefSet< WCGSPTypeRefObj >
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
            return "sp_type";
        }
    }
}
