/*
 * Card atlas window with a return button, the race card view and a locked-race tip button, plus a
 * static prefab location.
 */
using UnityEngine;
using GarvaFen;

/// <summary>
/// 卡牌图鉴窗口
/// </summary>
public class WCGGGUIMonoCardAtlas : _AALBasicUIWndMono
{
    public GameObject btnReturn;

    public WCGGGUIMonoRaceCard monoRaceCard;

    public GameObject btnLockRaceTip;

    public static string assetPath
    {
        get
        {
            return @"gui/game_gui";
        }
    }

    public static string objName
    {
        get { return "win_card_atlas"; }
    }
}
