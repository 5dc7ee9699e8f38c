/*
 * Holds public references for the main screen's right bar: task and activity buttons with red
 * tips, unlock items, and a daily-first-victory button. Static strings give its asset path and
 * object name.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using GarvaFen;

[Serializable]
public class MonoDailyFirstVictoryStateInfo
{
    public EWCGDailyFirstWinState state;
    public GameObject goShow;
}

public class WCGGGUIMonoMainRightBar : _AALBasicUIWndMono
{
    public static string assetPath
    {
        get { return "gui/game_gui.unity3d"; }
    }

    public static string objName
    {
        get { return "win_main_right_bar"; }
    }

    public GameObject btnTask;
    public WCGGGUIMonoCommonRedTip monoTaskRedTip;

    public List<WCGGGUIMonoBaseUnlockFuncItem> unlockItemList;

    public GameObject btnActivity;
    public WCGGGUIMonoCommonRedTip monoAcitivtyRedTip;

    public GameObject btnDailyFirstVictory;
    /// <summary>
    /// One entry per state; code elsewhere can pick the entry whose state matches.
    /// </summary>
    public List<MonoDailyFirstVictoryStateInfo> dailiyFirstVictoryStateInfoList;
}
