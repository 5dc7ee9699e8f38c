/*
 * Team skill detail window: icon, name, txtExpend, cooldown and detail texts, a back button, and a
 * static bundle path and object name.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

/// <summary>
/// 队伍技能详情
/// </summary>
public class WCGGGUIMonoTeamSkillDetails : _AALBasicUIWndMono
{
    public Image imgIcon;
    public Text txtName;
    public Text txtExpend;
    public Text txtCDTime;
    public Text txtDetails;
    public GameObject btnBack;
    public static string assetPath
    {
        get
        {
            return @"gui/game_gui";
        }
    }

    public static string objName
    {
        get { return "win_teamskill_details"; }
    }
}
