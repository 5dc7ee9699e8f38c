/*
 * Holds public references for a season grade reward window, a close button and item grid, plus
 * static asset path and object name.
 */
using UnityEngine;
using GarvaFen;

public class WCGGGUIMonoSeasonGradeReward : _AALBasicUIWndMono
{
    public static string assetPath
    {
        get { return "gui/game_gui.unity3d"; }
    }

    public static string objName
    {
        get { return "win_season_grade_reward"; }
    }

    public GameObject btnClose;
    public WCGGGUIMonoSeasonGradeRewardItemGrid monoGrid;
}
