/*
 * Inspector layout for editing quick messages: five buttons, a grid of selected messages, a tab
 * for each EWCGQuickMessageType and a selectable message grid. assetPath returns the same bundle
 * string that the dungeon detail and equitable arena windows use.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;

[System.Serializable]
public class WCGGGUIEditQuickMessageTabMono
{
    public EWCGQuickMessageType type;
    public WCGGGUIMonoCommonToggle monoTab;
}

public class WCGGGUIMonoEditQuickMessage : GarvaFen._AALBasicUIWndMono
{
    public static string assetPath
    {
        get
        {
            return "gui/game_gui.unity3d";
        }
    }

    public static string objName
    {
        get
        {
            return "win_edit_quick_message";
        }
    }

    public GameObject btnReturn;
    public GameObject btnReset;
    public GameObject btnChange;
    public GameObject btnCancel;
    public GameObject btnConfirm;

    public WCGGGUIMonoSelectedQuickMessageGrid monoSelectedGrid;
    public List<WCGGGUIEditQuickMessageTabMono> monoTabList;
    public WCGGGUIMonoCommonSelectButtonGrid monoQuickMessageGrid;
}
