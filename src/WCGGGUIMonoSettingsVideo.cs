/*
 * Holds public references for a recording settings page: a root object and two two-state switches.
 * Static strings give its asset path and object name.
 */
using UnityEngine;
using GarvaFen;

public class WCGGGUIMonoSettingsVideo : _AALBasicUIWndMono
{
    public static string assetPath
    {
        get { return "gui/game_gui.unity3d"; }
    }

    public static string objName
    {
        get { return "win_replaykit"; }
    }



    public GameObject replayKitRoot;

    public WCGGGUIMonoCommonDoubleSwitch replayKitSwitching;

    public WCGGGUIMonoCommonDoubleSwitch autoRecordSwitching;

}
