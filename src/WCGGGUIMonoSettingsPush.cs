/*
 * Holds public references for the push settings page: a master switch and four two-state switches
 * for individual notification kinds. Static strings give its asset path and object name.
 */
using UnityEngine;
using GarvaFen;

public class WCGGGUIMonoSettingsPush : _AALBasicUIWndMono
{
    public static string assetPath
    {
        get { return "gui/game_gui.unity3d"; }
    }

    public static string objName
    {
        get { return "win_set_push"; }
    }

    public WCGGGUIMonoCommonDoubleSwitch masterPush;
    public WCGGGUIMonoCommonDoubleSwitch shopUpdatePush;
    public WCGGGUIMonoCommonDoubleSwitch matchSucPush;
    public WCGGGUIMonoCommonDoubleSwitch friendMsgPush;
    public WCGGGUIMonoCommonDoubleSwitch friendInvitationPush;
}
