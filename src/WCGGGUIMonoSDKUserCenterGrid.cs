using GarvaFen;

#if  ENABLE_UCENTER

public class WCGGGUIMonoSDKUserCenterGrid : _TALUGUIMonoContainerWnd<WCGGGUIMonoSDKUserCenterGridItem> {
}
#endif
