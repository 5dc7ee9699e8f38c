/*
 * Base building replacement window with a replace grid of actor items and a close button, plus a
 * static bundle path and object name.
 */
using UnityEngine;
using GarvaFen;

/// <summary>
/// 基地建筑替换窗口
/// </summary>
public class WCGGGUIMonoBuildingReplace : _AALBasicUIWndMono
{
    public WCGGGUIMonoRaceArmsReplaceGrid monoRaceArmsGrid;
    public GameObject btnClose;

    public static string assetPath
    {
        get
        {
            return @"gui/battle";
        }
    }

    public static string objName
    {
        get { return "win_building_replace"; }
    }

}
