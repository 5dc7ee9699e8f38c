/*
 * A technology tree window with a fixed asset path and object name. It holds race tabs, the nested
 * technology grid, the operator info panel, a transparent background object, a close object, and a
 * default level and location.
 */
using GarvaFen;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoBattleTechnologyTrees : GarvaFen._AALBasicUIWndMono
{
    public static string assetPath
    {
        get
        {
            return "gui/battle";
        }
    }
    public static string objName
    {
        get
        {
            return "win_battle_technology_trees";
        }
    }

    public List<WCGGGUIMonoCommonBattleTechnologyTabItem>       raceTabList;
    public WCGGGUIMonoBattleTechnologyGrid                      technologyGrid;
    public WCGGGUIMonoBattleTechnologyOperatorObjInfo           operatorObjInfo;
    public GameObject TransparentBk;
    public GameObject clostBtn;
    /// <summary>
    /// Neither default has an initializer, so they start at 0 and at the enum's zero value.
    /// </summary>
    public long defaulShowLevel;
    public EWCGActorLocation defaulShowLocation;
};
