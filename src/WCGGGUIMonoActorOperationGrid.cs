/*
 * Container window of WCGGGUIMonoActorOperationItem entries that adds a background width and a
 * scale range, and gives the location of its prefab through two static properties.
 */
using UnityEngine;
using GarvaFen;

/// <summary>
/// BattleActorSelect.prefab的表格
/// </summary>

public class WCGGGUIMonoActorOperationGrid : _TALUGUIMonoContainerWnd<WCGGGUIMonoActorOperationItem>
{
    public int function_bg_width;
    public float maxScale;
    public float minScale;

    public static string assetPath
    {
        get
        {
            return @"gui/battle";
        }
    }

    public static string objName
    {
        get { return "actor_operation_grid"; }
    }
}
