using GarvaFen;

#if  ENABLE_UCENTER

public class WCGGGUIMonoSDKUserCenterGridItem : _TALUGUIMonoGridItem {

	public UnityEngine.UI.Text txtItemName;
	public UnityEngine.GameObject btnClickItem;
}
#endif
