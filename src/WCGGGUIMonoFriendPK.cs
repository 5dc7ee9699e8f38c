/*
 * Window with only a cancel button and constant static strings for asset path and object name.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoFriendPK: _AALBasicUIWndMono {
    public GameObject btnCancel;

    public static string assetPath {
        get {
            return "gui/game_gui";
        }
    }

    public static string objName {
        get {
            return "win_friend_pk";
        }
    }
}
