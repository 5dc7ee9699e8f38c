/*
 * Describes the donation card selection window: a fixed asset path and object name, a return
 * button, the race card panel and a button for the locked-race tip.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoDonateSelectCard : _AALBasicUIWndMono
{
    public static string assetPath { get { return "gui/game_gui.unity3d"; } }
    public static string objName
    {
        get
        {
            return "win_guild_donate_select_card";
        }
    }
    public GameObject btnReturn;                        // 返回按钮
    public WCGGGUIMonoDonateSelectRaceCard monoRaceCard;// 种族卡牌

    public GameObject btnLockRaceTip;                   // 锁定种族提示按钮
};
