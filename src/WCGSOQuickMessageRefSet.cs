/// <summary>
/// Holds preset chat messages, each with its text, a message type and a default flag, keyed by id.
/// The set names the quick_message object in the shared bundle.
/// </summary>
[System.Serializable]
public class WCGQuickMessageRefObj : GarvaFen._IALBasicRefObj {
				public long   	id; //	id    
				public string   	message_text; //	文本    
				public EWCGQuickMessageType   	message_type; //	消息类型    
				public bool   	is_default; //	是否是默认消息    
		public long _refId
    {
				                    get {
				                     		         		return id;
                    			}		
		                
    }
}	
public class WCGSOQuickMessageRefSet : GarvaFen._TALSOBasicRefSet< WCGQuickMessageRefObj >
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
            return "quick_message";
        }
    }
}
