/*
 * Invite bar window holding the friend grid, its root object, open and close buttons, a no-friend
 * object and constant static strings for asset path and object name.
 */
using GarvaFen;
using UnityEngine;

public class WCGGGUIMonoFriendInviteListBar : _AALBasicUIWndMono {
    public WCGGGUIMonoFriendInviteListGrid friendListGrid;
    public GameObject goFriendList;
    public GameObject btnOpenFriendList;
    public GameObject btnCloseFriendList;
    public GameObject goNoFriend;

    public static string assetPath {
        get {
            return "gui/game_gui";
        }
    }

    public static string objName {
        get {
            return "win_friend_invite_list_bar";
        }
    }
}
