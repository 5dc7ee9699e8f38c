/*
 * Holds public references for a task window: return button, progress text and a list of tabs keyed
 * by EWCGTaskType. Static strings give its asset path and object name.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using GarvaFen;

/// <summary>
/// Pairs a task type with the toggle used as its tab.
/// </summary>
[Serializable]
public class WCGGGUITaskTabMono
{
    public EWCGTaskType type;
    public WCGGGUIMonoCommonToggle monoTab;
}

public class WCGGGUIMonoTask : _AALBasicUIWndMono
{
    public static string assetPath
    {
        get { return "gui/game_gui.unity3d"; }
    }

    public static string objName
    {
        get { return "win_task"; }
    }

    public GameObject btnReturn;

    public UnityEngine.UI.Text txtTaskProgress;

    public List<WCGGGUITaskTabMono> tabMonoList;
}
