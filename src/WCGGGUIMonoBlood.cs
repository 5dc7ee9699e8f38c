/*
 * Operation half of the blood window: a list of operation grids keyed by type, a build
 * confirmation bar, a progress bar and a skill release grid.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using GarvaFen;
/// <summary>
/// 血条
/// 操作条
/// </summary>
public class WCGGGUIMonoBlood : _AALBasicUIWndMono
{
    public List<WCGGGUIMonoOperationGridUI> operation_grid_ui_list;//操作列表
    public WCGGGUIMonoCreateBuildingOpBar create_building_op_bar;//创建部队提示条
    public WCGGGUIMonoOperationProgress operation_progress;//操作进度条

    public WCGGGUIMonoActorSkillReleaseGrid skillReleaseGridMono;

    public static string assetPath
    {
        get
        {
            return @"gui/battle";
        }
    }

    public static string objName
    {
        get { return "win_blood"; }
    }
}

/// <summary>
/// Serializable so the inspector can fill operation_grid_ui_list with type-to-grid pairs; a List
/// does not stop two pairs from sharing one type.
/// </summary>
[System.Serializable]
public class WCGGGUIMonoOperationGridUI
{
    public EWCGOperationGridType operation_grid_type;
    public WCGGGUIMonoActorOperationGrid operation_grid_mono;
}
