/*
 * Holds public references for a daily task window: a task grid, an empty-list mark, close and quit
 * buttons, an activity panel, and a new-task button with red tip. Static strings give its asset
 * path and object name.
 */
using UnityEngine;
using GarvaFen;

public class WCGGGUIMonoDailyTask : _AALBasicUIWndMono
{
    public static string assetPath
    {
        get { return "gui/game_gui.unity3d"; }
    }

    public static string objName
    {
        get { return "win_daily_task"; }
    }

    public RectTransform rectNonTaskMark;

    public WCGGGUIMonoTaskGrid monoTaskGrid;

    public GameObject btnClose;
    public GameObject btnQuit;

    public RectTransform rectContainer;
    public WCGGGUIMonoTaskActive monoTaskActive;

    public GameObject btnGetNewTask;
    public WCGGGUIMonoCommonRedTip monoNewTaskRedTip;

    /// <summary>
    /// Text showing the remaining free task changes.
    /// </summary>
    public UnityEngine.UI.Text txtFreeChangeTaskTimes;

    /// <summary>
    /// Parent transform and prefab, both set in the editor, for spawned particles.
    /// </summary>
    public Transform goldSfxParent;
    public RectTransform particlePrefab;
}
