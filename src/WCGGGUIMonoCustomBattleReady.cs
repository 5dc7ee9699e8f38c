/*
 * Ready window with start and cancel buttons, a start cooldown button with time text, a ready
 * panel with info text and a back button, plus constant static strings for asset path and object
 * name.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoCustomBattleReady : _AALBasicUIWndMono {
    public GameObject btnStartBattle;
    public GameObject btnCancelBattle;
    public GameObject btnStartBattleCD;
    public Text txtCDTime;
    public GameObject goReady;
    public Text txtReadyInfo;
    public GameObject btnBack;

    public static string assetPath {
        get {
            return "gui/game_gui";
        }
    }

    public static string objName {
        get {
            return "win_custom_battle_ready";
        }
    }
}
