using GarvaFen;

#if  ENABLE_UCENTER

public class WCGGGUIMonoSDKUserCenter : _AALBasicUIWndMono {

	public static string assetPath { get { return "gui/game_gui.unity3d"; } }
	public static string objName { get { return "win_sdk_usercenter"; } } 

	public WCGGGUIMonoSDKUserCenterGrid userCenterGrid;
	public UnityEngine.GameObject btnBack;
}
#endif
