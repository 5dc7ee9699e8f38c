/*
 * Reward window with a close button and a common item grid, found through a static bundle path and
 * object name.
 */
using UnityEngine;
using GarvaFen;

/// <summary>
/// 获得物品窗口
/// </summary>
public class WCGGGUIMonoGetItem : _AALBasicUIWndMono
{
    public GameObject btnClose;
    public WCGGGUIMonoCommonItemGrid monoRewardGrid;
    public static string assetPath
    {
        get
        {
            return @"gui/game_gui";
        }
    }

    public static string objName
    {
        get { return "win_get_item"; }
    }
}
