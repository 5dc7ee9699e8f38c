using UnityEngine;
using GarvaFen;

/// <summary>
/// 队伍技能选择窗口里的技能表
/// </summary>
public class WCGGGUIMonoSelectTeamSkillGrid : _TALUGUIMonoGridWnd<WCGGGUIMonoTeamSkillItem> { }
