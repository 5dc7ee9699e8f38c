/*
 * Center tips window with a parent object and one text info template, found through a static path
 * and object name.
 */
using GarvaFen;

using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoCenterTips : _AALBasicUIWndMono
{
    public GameObject parentGo;

    public WCGGGUIMonoCenterTipsTxtInfo txtInfoObj;

    public static string assetPath
    {
        get { return @"gui/game_gui"; }
    }

    public static string objName
    {
        get { return @"center_tips"; }
    }
}
