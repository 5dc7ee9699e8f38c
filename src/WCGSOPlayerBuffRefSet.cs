/// <summary>
/// Holds a buff row keyed by id, with a lifetime in days, condition and effect strings, and a
/// millisecond lifetime field. The set locates the player_buff data.
/// </summary>
[System.Serializable]
public class WCGPlayerBuffRefObj : GarvaFen._IALBasicRefObj {
				public long   	id; //	buffid    
				public int   	lifeDay; //	生命周期(天数)    
	        /// <summary>
	        /// Initialised to -1, unlike every other field here, which takes its type's default; it
	        /// is separate from lifeDay.
	        /// </summary>
	        public long lifeTimeMs = -1;
				public string   	event_conditon; //	buff条件    
				public string   	event_effects; //	buff效果    
		public long _refId
    {
				                    get {
				                     		         		return id;
                    			}		
		                
    }
}	
public class WCGSOPlayerBuffRefSet : GarvaFen._TALSOBasicRefSet< WCGPlayerBuffRefObj >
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
            return "player_buff";
        }
    }
}
