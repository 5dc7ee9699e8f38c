/*
 * Holds public references for a task replace confirmation: return, cancel and confirm buttons and
 * two task info views. Static strings give its asset path and object name.
 */
using UnityEngine;
using GarvaFen;

public class WCGGGUIMonoTaskReplaceConfirm : _AALBasicUIWndMono
{
    public static string assetPath
    {
        get { return "gui/game_gui.unity3d"; }
    }

    public static string objName
    {
        get { return "win_task_replace_confirm"; }
    }

    public GameObject btnReturn;

    /// <summary>
    /// The source task and destination task are shown side by side through the same
    /// WCGGGUIMonoTaskInfo type.
    /// </summary>
    public WCGGGUIMonoTaskInfo monoSrcTask;

    public WCGGGUIMonoTaskInfo monoDestTask;

    public GameObject btnCancel;
    public GameObject btnConfirm;
}
