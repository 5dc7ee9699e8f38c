using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 修改/新创房间设置界面
/// </summary>
public class WCGGGUIMonoCustomBattleRoomCreate : GarvaFen._AALBasicUIWndMono
{
    /// <summary>
    /// 模式选项卡
    /// </summary>
    public List<WCGGGUICustomBattleMatchTypeTabMono> monoTabList;

    /// <summary>
    /// 3.选择关卡模块
    /// </summary>
    public WCGGGUIMonoCustomBattleDungeonGrid monoDungeonGrid;

    /// <summary>
    /// 2.是否开启其他玩家热身观战
    /// </summary>
    public List<WCGGGUIMonoCommonSwitchTab> monoIsCanObTabList;

    /// <summary>
    /// 4.创建按钮
    /// </summary>
    public GameObject btnCreate;

    /// <summary>
    /// 房间密码按钮
    /// </summary>
    public InputField inputPassWord;

    /// <summary>
    /// Step the grade shown in monoGradeIcon backward and forward.
    /// </summary>
    public GameObject btnLastGrade;
    public GameObject btnNextGrade;

    /// <summary>
    /// 赛段等级图标
    /// </summary>
    public WCGGGUIMonoGradeIcon monoGradeIcon;


    /// <summary>
    /// Its own window object, separate from the change-settings window even though the fields
    /// overlap.
    /// </summary>
    public static string assetPath
    {
        get { return "gui/game_gui.unity3d"; }
    }

    public static string objName
    {
        get { return "win_custom_battle_room_create"; }
    }

}
