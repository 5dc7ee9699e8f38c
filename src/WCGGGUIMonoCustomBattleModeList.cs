/*
 * Mode-selection popup for creating a room. Each serializable entry pairs a custom match type with
 * its select button, and the popup holds a list of these plus close and quit buttons.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 创建房间-选择模式
/// </summary>
[System.Serializable]
public class WCGGCustomBattleModeButtonMono
{
    public EWCGCustomMatchType type;

    public WCGGGUIMonoCommonSelectButton monoModeSelectButton;
}

/// <summary>
/// 创建房间-选择模式
/// </summary>
public class WCGGGUIMonoCustomBattleModeList : GarvaFen._AALBasicUIWndMono
{
    public GameObject btnClose;

    public GameObject btnQuit;

    public List<WCGGCustomBattleModeButtonMono> monoBattleModeButtonList;
}
