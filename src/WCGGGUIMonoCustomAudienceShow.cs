/*
 * Holds the custom-battle audience window: its audience button, the room's audience grid and the
 * grid for players coming in from outside. It also returns the window's asset path and object
 * name.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 观察席显示与切入点表现
/// </summary>
public class WCGGGUIMonoCustomAudienceShow : GarvaFen._AALBasicUIWndMono
{
    public GameObject audienceBtn;

    public WCGGGUIMonoCustomBattleAudienceGrid customBattleAudienceGrid;

    public WCGGGUIMonoCustomBattleOutAudienceGrid outCustomBattleAudienceGrid;

    public static string assetPath
    {
        get { return "gui/game_gui.unity3d"; }
    }

    public static string objName
    {
        get { return "win_custom_battle_audience"; }
    }
}
