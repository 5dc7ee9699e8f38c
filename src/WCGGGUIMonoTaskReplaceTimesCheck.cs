/*
 * Holds public references for a task replace check dialog: close button, message text, left and
 * right buttons with labels, and a resource cost display. Static strings give its asset path and
 * object name.
 */
using UnityEngine;
using GarvaFen;

public class WCGGGUIMonoTaskReplaceTimesCheck : _AALBasicUIWndMono
{
    public static string assetPath
    {
        get { return "gui/game_gui.unity3d"; }
    }

    public static string objName
    {
        get { return "win_task_replace_check"; }
    }

    public GameObject btnClose;

    public UnityEngine.UI.Text textLabel;

    public GameObject leftBtn;
    public UnityEngine.UI.Text leftBtnTxt;

    public GameObject rightBtn;
    public UnityEngine.UI.Text rightBtnTxt;

    public WCGGGUIMonoCommonBattleResItem monoPlayerResCost;
}
