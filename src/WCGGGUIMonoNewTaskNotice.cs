/*
 * Holds public references for a new-task notice window: a task info grid plus close and quit
 * buttons, with static asset path and object name.
 */
using UnityEngine;
using GarvaFen;

public class WCGGGUIMonoNewTaskNotice : _AALBasicUIWndMono
{
    public static string assetPath
    {
        get { return "gui/game_gui.unity3d"; }
    }

    public static string objName
    {
        get { return "win_new_task"; }
    }

    public WCGGGUIMonoTaskInfoGrid monoTaskGrid;
    public GameObject btnClose;
    public GameObject btnQuit;

}
