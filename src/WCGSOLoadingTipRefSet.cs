/// <summary>
/// Stores loading tips, each with its text, the arguments for its parameterised description and a
/// weight, keyed by id. The set names the loading_tip object in the shared bundle.
/// </summary>
[System.Serializable]
public class WCGLoadingTipRefObj : GarvaFen._IALBasicRefObj {
				public long   	id; //	id    
				public string   	content; //	Tips内容    
				public System.Collections.Generic.List< string >  	desc_args; //	tips 的参数化描述的参数    
				public int   	weight; //	权重    
		public long _refId
    {
				                    get {
				                     		         		return id;
                    			}		
		                
    }
}	
public class WCGSOLoadingTipRefSet : GarvaFen._TALSOBasicRefSet< WCGLoadingTipRefObj >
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
            return "loading_tip";
        }
    }
}
