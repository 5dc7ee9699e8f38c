/*
 * Menu window with continue, exit, resync and surrender buttons, an object for the disabled
 * surrender state and a cooldown text. Static properties give its bundle path and object name.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

/// <summary>
/// 战斗菜单窗口
/// </summary>
public class WCGGGUIMonoBattleMenu : _AALBasicUIWndMono
{
    public GameObject continueBattleBtn;
    public GameObject exitBattleBtn;
    public GameObject reSyncBattleBtn;

    public GameObject surrenderBtn;
    public GameObject isDisableSurrenderBtn;
    public Text surrenderCDTimeTxt;

    public static string assetPath
    {
        get
        {
            return @"gui/battle";
        }
    }

    public static string objName
    {
        get { return "win_battle_menu"; }
    }
}
