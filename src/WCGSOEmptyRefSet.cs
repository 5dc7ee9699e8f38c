/// <summary>
/// Defines a ref object whose only field, id, also serves as its _refId key, and a set that points
/// at its own empty bundle instead of the shared game_refdata bundle used by the other sets.
/// </summary>
[System.Serializable]
public class WCGSOEmptyRefObj : GarvaFen._IALBasicRefObj {
				public long   	id; //	ID    
		public long _refId
    {
				                    get {
				                     		         		return id;
                    			}		
		                
    }
}	
public class WCGSOEmptyRefSet : GarvaFen._TALSOBasicRefSet< WCGSOEmptyRefObj >
{
    
    static public string assetPath
    {
        get
        {
            return "refdata/empty.unity3d";
        }
    }
    static public string objName
    {
        get
        {
            return "empty";
        }
    }
}
