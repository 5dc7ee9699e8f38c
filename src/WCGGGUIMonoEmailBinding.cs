/*
 * Binding window with an input field, confirm and quit buttons, a reward item grid and the objects
 * listed in unableShow, plus constant static strings for asset path and object name.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoEmailBinding : _AALBasicUIWndMono {
    public InputField inputField;
    public GameObject comfirmBtn;
    public GameObject quiteBtn;


	public WCGGGUIMonoCommonItemGrid pveLevelRewardGridMono;

    public List<GameObject> unableShow;
    public static string assetPath {
        get {
            return "gui/game_gui";
        }
    }

    public static string objName {
        get {
            return "win_email_binding";
        }
    }
}
