/*
 * Upgradable card list window with a close button and a grid of upgradable cards, located through
 * a static bundle path and object name.
 */
using UnityEngine;
using GarvaFen;

/// <summary>
/// 可升级的卡牌列表界面
/// </summary>
public class WCGGGUIMonoCanUpCardList : _AALBasicUIWndMono
{
    public GameObject btnClose;

    public WCGGGUIMonoCanUpCardGrid monoCardGrid;

    public static string assetPath
    {
        get 
        {
            return @"gui/game_gui";
        }
    }

    public static string objName
    {
        get { return "win_can_up_card_list"; }
    }
}
