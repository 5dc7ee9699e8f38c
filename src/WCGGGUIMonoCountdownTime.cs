/*
 * Countdown window holding a time text and an animation, with constant static strings for asset
 * path and object name.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoCountdownTime : _AALBasicUIWndMono {
    public Text txtTime;
    public Animation anim;

    public static string assetPath {
        get {
            return "gui/game_gui";
        }
    }

    public static string objName {
        get {
            return "win_countdown_time";
        }
    }
}
