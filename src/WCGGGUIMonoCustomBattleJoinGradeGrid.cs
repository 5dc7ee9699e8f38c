/*
 * Grid of grade options for joining a custom battle; static assetPath and objName give where its
 * asset lives.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 用于   自定义战斗 加入选项赛段的界面
/// </summary>
public class WCGGGUIMonoCustomBattleJoinGradeGrid : GarvaFen._TALUGUIMonoGridWnd<WCGGGUIMonoCustomBattleJoinGradeItem>
{
    public static string assetPath
    {
        get { return "gui/game_gui.unity3d"; }
    }

    public static string objName
    {
        get { return "custom_battle_join_grade_grid"; }
    }
}
