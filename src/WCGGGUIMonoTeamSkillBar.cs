/*
 * Top bar that shows team skills as name-and-icon pairs, with a switch button and a static bundle
 * path and object name.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using GarvaFen;

/// <summary>
/// 队伍技能顶端条窗口
/// </summary>
public class WCGGGUIMonoTeamSkillBar : _AALBasicUIWndMono
{
    public List<TeamSkillInfo> teamSkillIconList;
    
    public GameObject btnSwitchTeamSkill;

    public static string assetPath
    {
        get
        {
            return @"gui/game_gui";
        }
    }

    public static string objName
    {
        get { return "win_teamskill_bar"; }
    }
}

/// <summary>
/// Serializable so each teamSkillIconList entry can be set in the inspector.
/// </summary>
[System.Serializable]
public class TeamSkillInfo
{
    public Text txtName;
    public Image icon;
}
