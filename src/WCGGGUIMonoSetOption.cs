/*
 * Settings window fields: Toggles for quality at three levels and on/off pairs for battle fog,
 * object shadow and unit effects, then buttons for close, guest binding, logout, language change,
 * notices and customer service. Its static properties return a fixed asset path and object name.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

public class WCGGGUIMonoSetOption : _AALBasicUIWndMono
{
    public Toggle qualityHight;
    public Toggle qualityMid;
    public Toggle qualityLow;
    public Toggle battleFogOn;
    public Toggle battleFogOff;
    public Toggle objectShadowOn;
    public Toggle objectShadowOff;
    public Toggle unitEffectsOn;
    public Toggle unitEffectsOff;

    /// <summary>
    /// GameObjects named after the Toggles above, one for each in the same order, held apart from
    /// the Toggle components themselves.
    /// </summary>
    public GameObject qualityHightBtn;
    public GameObject qualityMidBtn;
    public GameObject qualityLowBtn;
    public GameObject battleFogOnBtn;
    public GameObject battleFogOffBtn;
    public GameObject objectShadowOnBtn;
    public GameObject objectShadowOffBtn;
    public GameObject unitEffectsOnBtn;
    public GameObject unitEffectsOffBtn;

    public GameObject closeBtn;
    public GameObject btnBindGuest;
    public GameObject btnLogout;
    public GameObject btnChgLangeage;
    public Text txtLanguage;
    public GameObject btnNotice;
    public GameObject btnCustomerService;

    static public string assetPath
    {
        get
        {
            return "gui/game_gui";
        }
    }

    static public string objName
    {
        get
        {
            return "win_setoption";
        }
    }
}
