/*
 * Popup for choosing a grade when joining a custom battle, with close and quit buttons and the
 * grade grid.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 用于   自定义战斗 加入选项赛段的界面
/// </summary>

public class WCGGGUIMonoCustomBattleRoomJoinGrade : GarvaFen._AALBasicUIWndMono
{
    public GameObject btnClose;
    public GameObject btnQuit;
    public WCGGGUIMonoCustomBattleJoinGradeGrid monoJoinGradeGrid;
}
