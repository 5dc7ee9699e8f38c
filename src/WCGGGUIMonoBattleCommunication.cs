/*
 * Describes the battle communication window through public references: tab toggles keyed by
 * communication type, a quick-message button grid, a face list and a close button, plus a fixed
 * asset path and object name exposed as static properties.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine.UI;
using UnityEngine;

[System.Serializable]
public class WCGGGUIBattleCommunicationTabMono
{
    /// <summary>
    /// Pairs one communication type with the toggle that stands for it; nothing in this record
    /// stops two entries in monoTabList from sharing a type.
    /// </summary>
    public EWCGBattleCommunicationType type;
    public WCGGGUIMonoCommonToggle monoTab;
};

public class WCGGGUIMonoBattleCommunication : _AALBasicUIWndMono
{
    public static string assetPath { get { return "gui/battle.unity3d"; } }
    public static string objName
    {
        get
        {
            return "win_battle_communication";
        }
    }
    public List<WCGGGUIBattleCommunicationTabMono> monoTabList;         // 沟通界面tab列表
    public WCGGGUIMonoCommonSelectButtonGrid monoQuickMessageGrid;      // 快速消息grid
    public WCGGGUIMonoFaceList monoFaceWnd;                             // 表情列表
    public EWCGBattleCommunicationType defaultShowTab;                  // 默认显示的tab
    public GameObject btnClose;                                         // 关闭界面的按钮
};
