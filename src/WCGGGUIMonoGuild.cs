/*
 * Describes the main guild window: a fixed asset path and object name, a return button, and tab
 * toggles, each paired with a guild tab view type through a small serializable record.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class WCGGGUIGuildTabMono
{
    public EWCGGuildTabView type;
    public WCGGGUIMonoCommonToggle monoTab;
};

public class WCGGGUIMonoGuild : _AALBasicUIWndMono
{
    public static string assetPath { get { return "gui/game_gui.unity3d"; } }
    public static string objName
    {
        get
        {
            return "win_guild";
        }
    }
    public GameObject btnReturn;                        // 返回按钮
    //- tab
    public List<WCGGGUIGuildTabMono> monoTabList;      // tab列表
};
