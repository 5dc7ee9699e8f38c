/*
 * Holds public references for the basic settings page. It has three two-state switches (audio,
 * frame, actor clarity), a language button and label, customer service, account binding and
 * sign-out buttons. Static strings give its asset path and name.
 */
using UnityEngine;
using GarvaFen;

public class WCGGGUIMonoSettingsBasic : _AALBasicUIWndMono
{
    public static string assetPath
    {
        get { return "gui/game_gui.unity3d"; }
    }

    public static string objName
    {
        get { return "win_set_normal"; }
    }

    public WCGGGUIMonoCommonDoubleSwitch audioSwitching;
    public WCGGGUIMonoCommonDoubleSwitch frameSwitching;
    public WCGGGUIMonoCommonDoubleSwitch actorClaritySwitching;
    public GameObject languageBtn;
    public UnityEngine.UI.Text languageText;
    public GameObject customerServiceBtn;

    public GameObject bindAccountBtn;
    public GameObject signOutbtn;           // 登出
}
