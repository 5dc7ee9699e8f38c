/*
 * Room settings window for changing a room. Serializable entries pair a custom match type with its
 * room tab. The window adds a dungeon grid, previous and next grade buttons with a grade icon,
 * switch tabs for whether watching is allowed, a password input, and confirm, return and close
 * buttons.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 修改/新创房间设置界面
/// </summary>
[System.Serializable]
public class WCGGGUICustomBattleMatchTypeTabMono
{
    /// <summary>
    /// The match type this tab stands for; monoTabList holds one such pair per tab.
    /// </summary>
    public EWCGCustomMatchType type;

    public WCGGGUIMonoCustomBattleRoomTab monoTab;
}

/// <summary>
/// 房间设置界面-设置模式界面
/// </summary>
public class WCGGGUIMonoCustomBattleRoomChange : GarvaFen._AALBasicUIWndMono
{
    public GameObject btnReturn;
    public GameObject btnClose;

    //模式选项卡
    public List<WCGGGUICustomBattleMatchTypeTabMono> monoTabList;

    /// <summary>
    /// 3.选择关卡模块
    /// </summary>
    public WCGGGUIMonoCustomBattleDungeonGrid monoDungeonGrid;

    public GameObject btnLastGrade;
    public GameObject btnNextGrade;
    public WCGGGUIMonoGradeIcon monoGradeIcon;

    public List<WCGGGUIMonoCommonSwitchTab> monoIsCanObTabList;
    public GameObject btnConfirm;

    public InputField inputPassWord;

    public static string assetPath
    {
        get { return "gui/game_gui.unity3d"; }
    }

    public static string objName
    {
        get { return "win_custom_battle_room_change"; }
    }
}
