/*
 * Holds the add-friend window's input field, button and two friend grids, and exposes its asset
 * path and object name as constant static strings.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoAddFriend: _AALBasicUIWndMono {
    public InputField inputCommond;
    public GameObject btnApp;
    public WCGGGUIMonoFriendAppGrid monoApp;
    public WCGGGUIMonoFriendRecommandGrid monoRecommand;

    public static string assetPath {
        get {
            return "gui/game_gui";
        }
    }

    public static string objName {
        get {
            return "win_friend_add";
        }
    }
}
