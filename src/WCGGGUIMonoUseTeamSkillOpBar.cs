/*
 * A team skill operation bar under the battle path. It holds a skill icon and progress, a cost
 * object with its resource item, cancel and drag buttons, and the window rect.
 */
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoUseTeamSkillOpBar : GarvaFen._AALBasicUIWndMono
{
    public static string assetPath
    {
        get
        {
            return "gui/battle";
        }
    }
    public static string objName
    {
        get
        {
            return "win_team_skill_op_bar";
        }
    }

    public Image skill_icon;
    public Image skill_progress;
    public GameObject cost_go;
    public WCGGGUIMonoCommonBattleResItem monoCostResItem;
    public GameObject btnCancel;
    public GameObject btnDrag;
    public RectTransform wndRect;
}
