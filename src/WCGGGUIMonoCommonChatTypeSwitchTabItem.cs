/*
 * Switch tab for one chat type. It stores its chat type and the room chat types it matches, along
 * with its select button and toggle.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 通用切换状态按钮（用于设置外屏幕发言、团队互动等发言类型）
/// </summary>
public class WCGGGUIMonoCommonChatTypeSwitchTabItem : GarvaFen._AALBasicUIWndMono
{
    /// <summary>
    /// 要对应游戏内类型
    /// </summary>
    public List<EWCGRoomChatType> roomChatType;
    public GameObject btnSelect;
    public EWCGChatType chatType;
    public Toggle tgeSelect;
}
