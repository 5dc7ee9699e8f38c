/// <summary>
/// Defines a remote effect row keyed by id. It holds a tutorial condition group that triggers the
/// effect and two lists of tutorial effect infos, one for the transition and one for the effect
/// itself. The set locates the remote_effect data.
/// </summary>
[System.Serializable]
public class WCGRemoteEffectRefObj : GarvaFen._IALBasicRefObj {
				public long   	id; //	远程效果id    
				public WCGTutorialConditionGroupObj   	condition; //	触发远程效果的条件    
				public System.Collections.Generic.List< WCGTutorialEffectSerializeInfo >  	trans_effect; //	过渡效果    
				public System.Collections.Generic.List< WCGTutorialEffectSerializeInfo >  	remote_effect; //	远程效果    
		public long _refId
    {
				                    get {
				                     		         		return id;
                    			}		
		                
    }
}	
public class WCGSORemoteEffectRefSet : GarvaFen._TALSOBasicRefSet< WCGRemoteEffectRefObj >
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
            return "remote_effect";
        }
    }
}
