/*
 * Declares the quick-message notice window, with a grid for notices and one template item meant
 * for copying per message, and a group color record that extends the shared base with a list of
 * objects.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine.UI;
using UnityEngine;
using System;

[System.Serializable]
public class WCGGGUIMonoBattleFaceGroupColorInfo : WCGBaseGroupColorInfo
{
    public List<GameObject> colorGoList;
};

public class WCGGGUIMonoBattleQuickMessageNotice : _AALBasicUIWndMono
{
    public static string assetPath { get { return "gui/battle.unity3d"; } }
    public static string objName
    {
        get
        {
            return "win_quick_message_notice";
        }
    }
    public WCGGGUIMonoBattleQuickMessageNoticeGrid monoMessageGrid;             // 顶层的快速消息
    public WCGGGUIMonoBattleQuickMessageNoticeItem monoTempleteNoticeItem;      // 复制多个消息显示物件
};
