/*
 * Holds public references for a player info window: player icon, experience slider and text, level
 * text and grade icon, with static asset path and name.
 */
using UnityEngine;
using GarvaFen;

public class WCGGGUIMonoPlayerInfo : _AALBasicUIWndMono
{
    public static string assetPath
    {
        get { return "gui/game_gui.unity3d"; }
    }

    public static string objName
    {
        get { return "win_player_info"; }
    }

    public WCGGGUIMonoPlayerIcon monoPlayerIcon;

    public UnityEngine.UI.Slider sldExp;
    public UnityEngine.UI.Text txtExp;
    public UnityEngine.UI.Text txtLevel;

    public WCGGGUIMonoGradeIcon monoGradeIcon;
}
