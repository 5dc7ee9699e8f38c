/*
 * Custom battle room window shown after the create-room button. Each serializable entry pairs a
 * room tab type with its toggle, and the window holds these tabs, a return button, and its asset
 * path and object name.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 创建房间的状态控件
/// </summary>
[System.Serializable]
public class WCGGCustomBattleRooTabMono
{
    public EWCGCustomBattleRoomTab type;

    public WCGGGUIMonoCommonToggle monoTab;
}

/// <summary>
/// 自定义战斗房间界面-创建房间按钮后界面
/// </summary>
public class WCGGGUIMonoCustomBattleRoom : GarvaFen._AALBasicUIWndMono
{
    public GameObject btnReturn;
    public List<WCGGCustomBattleRooTabMono> monoTabList;

    public static string assetPath
    {
        get { return "gui/game_gui.unity3d"; }
    }

    public static string objName
    {
        get { return "win_custom_battle_room"; }
    }
}
