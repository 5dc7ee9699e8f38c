/*
 * Team skill selection window with a skill grid and a close button.
 */
using UnityEngine;
using GarvaFen;

/// <summary>
/// 队伍技能选择窗口
/// </summary>
public class WCGGGUIMonoSelectTeamSkill : _AALBasicUIWndMono
{
    public WCGGGUIMonoSelectTeamSkillGrid teamSkillGrid;
    public GameObject btnClose;

    /// <summary>
    /// The initializer sets 3 only as the default; Unity keeps any value serialized in the prefab
    /// instead.
    /// </summary>
    public int selectTeamSkillMax = 3;

    public static string assetPath
    {
        get
        {
            return @"gui/game_gui";
        }
    }

    public static string objName
    {
        get { return "win_teamskill_select"; }
    }


}
