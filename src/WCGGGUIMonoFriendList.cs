/*
 * Friend list window holding a no-friend marker, the friend grid and constant static strings for
 * asset path and object name.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoFriendList : _AALBasicUIWndMono {
    public RectTransform rectNonFriendMark;
    public WCGGGUIMonoFriendGrid monoFriend;

    public static string assetPath {
        get {
            return "gui/game_gui";
        }
    }

    public static string objName {
        get {
            return "win_friend_list";
        }
    }
}
