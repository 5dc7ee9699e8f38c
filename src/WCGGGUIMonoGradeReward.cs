/*
 * Holds public references for a grade reward window, namely a close button and item grid, plus
 * static asset path and object name strings.
 */
using UnityEngine;
using GarvaFen;

public class WCGGGUIMonoGradeReward : _AALBasicUIWndMono
{
    public static string assetPath
    {
        get { return "gui/game_gui.unity3d"; }
    }

    public static string objName
    {
        get { return "win_grade_reward"; }
    }

    public GameObject btnClose;
    public WCGGGUIMonoGradeRewardItemGrid monoGrid;

}
