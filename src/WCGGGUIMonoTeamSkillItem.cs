/*
 * Team skill grid entry: icon, name and txtExpend texts, a goUse object, and details and use
 * buttons.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

/// <summary>
/// 队伍技能条目
/// </summary>
public class WCGGGUIMonoTeamSkillItem : _TALUGUIMonoGridItem
{
    public Image imgIcon;
    public Text txtName;
    public Text txtExpend;
    public GameObject goUse;
    public GameObject btnDetails;
    public GameObject btnUse;
}
