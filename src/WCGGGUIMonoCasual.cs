/*
 * Holds the casual-match room window's fight and close buttons, and returns the asset path and
 * object name for that window.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 休闲赛战斗房界面
/// </summary>
public class WCGGGUIMonoCasual : GarvaFen._AALBasicUIWndMono
{
    //战斗按钮
    public GameObject btnFight;

    //关闭按钮
    public GameObject btnClose;

    public static string assetPath
    {
        get { return "gui/game_gui.unity3d"; }
    }

    public static string objName
    {
        get { return "win_casual_match"; }
    }
}
