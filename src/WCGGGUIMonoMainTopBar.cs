/*
 * Holds public references for the main screen's top bar: resource displays, email info, a friend
 * button with red tip, FPS/ping and power/time sub-windows, client time text, unlock items and
 * settings. Static strings give its asset path and object name.
 */
using UnityEngine;
using System.Collections.Generic;
using GarvaFen;

public class WCGGGUIMonoMainTopBar : _AALBasicUIWndMono
{
    public static string assetPath
    {
        get { return "gui/game_gui.unity3d"; }
    }

    public static string objName
    {
        get { return "win_main_top_bar"; }
    }

    public List<WCGGGUIMonoResData> monoResList;

    public EmailMonoInfo emailMonoInfo;

    public GameObject btnFriend;
    public WCGGGUIMonoCommonRedTip monoFriendRedTip;

    public WCGGGUIMonoBattleFpsAndPing monoFpsAndPingSubWnd;

    public WCGGGUIMonoBattleSystemPowerAndTime monoSystemPowerAndTimeSubWnd;

    public UnityEngine.UI.Text txtClientTime;

    public List<WCGGGUIMonoBaseUnlockFuncItem> unlockItemList;

    public GameObject settingsBtn;
}
