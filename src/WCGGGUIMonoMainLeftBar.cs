/*
 * Holds public references for the main screen's left button bar. Most buttons are paired with a
 * WCGGGUIMonoCommonRedTip. The list of unlock items lets each entry switch its visible objects
 * through chgViewShow. Static strings give its asset path and object name.
 */
using UnityEngine;
using System.Collections.Generic;
using GarvaFen;

public class WCGGGUIMonoMainLeftBar : _AALBasicUIWndMono
{
    public static string assetPath
    {
        get { return "gui/game_gui.unity3d"; }
    }

    public static string objName
    {
        get { return "win_main_left_bar"; }
    }

    public GameObject shopBtn;
    public WCGGGUIMonoCommonRedTip monoShopRedTip;

    public GameObject btnCardAtlas;
    /// <summary>
    /// The atlas button carries two separate red tips, one for possible upgrades and one for new
    /// unlocks.
    /// </summary>
    public WCGGGUIMonoCommonRedTip monoAtlasCanUpgradeRedTip;
    public WCGGGUIMonoCommonRedTip monoAtlasNewUnlockRedTip;

    public GameObject wonderfulVideoBtn;

    public GameObject btnGuild;
    public WCGGGUIMonoCommonRedTip monoGuildRedTip;

    /// <summary>
    /// Each item is driven independently by its own unlock state.
    /// </summary>
    public List<WCGGGUIMonoBaseUnlockFuncItem> unlockItemList;

    public GameObject btnBoxShop;
    public WCGGGUIMonoCommonRedTip monoBoxShopRedTip;

    public GameObject btnBackpack;
    public WCGGGUIMonoCommonRedTip monoBackpackRedTip;

    public GameObject btnEpigraph;
    public WCGGGUIMonoCommonRedTip monoEpigraphRedTip;

    public GameObject btnAchievement;
    public WCGGGUIMonoCommonRedTip monoAchievementRedTip;
}
