/*
 * Holds references for the team-skill tooltip window in the battle GUI, including cooldown and
 * gold texts with their icons and a list of rect transforms named for random skills. The static
 * new assetPath and objName hide the base class's members.
 */
using GarvaFen;
using System.Collections.Generic;
using UnityEngine.UI;

public class WCGGGUIMonoTeamSkillToolTip : _AALBasicUIWndMono
{
    public static new string assetPath
    {
        get
        {
            return "gui/battle";
        }
    }

    public static new string objName
    {
        get
        {
            return "win_teamskill_tooltip";
        }
    }

    public Image imgIcon;

    public Text txtName;

    public Text txtType;

    /// <summary>
    /// CD
    /// </summary>
    public Text txtCD;
    public Image imgCDIcon;

    public Text txtGold;
    public Image imgGoldIcon;

    public Text txtDesc;
    public List<UnityEngine.RectTransform> random_skill_hide_list;
}
