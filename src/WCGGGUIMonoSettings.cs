/*
 * Holds public references for the settings window: a list of typed tabs, a return button and an
 * SDK object. Static strings give its asset path and object name.
 */
using UnityEngine;
using System.Collections.Generic;
using GarvaFen;

public class WCGGGUIMonoSettings : _AALBasicUIWndMono
{
    public static string assetPath
    {
        get { return "gui/game_gui.unity3d"; }
    }

    public static string objName
    {
        get { return "win_setting"; }
    }

    public List<WCGGGUIMonoSettingsTab> tabList;

    public GameObject returnBtn;

    // SDK绑定接口
    public GameObject userSDK;
}
