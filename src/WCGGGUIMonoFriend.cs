using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Serializable, so tabs can be listed in the Inspector with their type.
/// </summary>
[System.Serializable]
public class WCGGGUIFriendTabMono {
    public EWCGGUIFriendTabType type;
    public WCGGGUIMonoCommonToggle monoTab;
}

public class WCGGGUIMonoFriend : _AALBasicUIWndMono {
    public GameObject btnReturn;
    public Text txtFriendCount;
    /// <summary>
    /// Each entry maps a tab type to its toggle. A type that has no entry has no tab.
    /// </summary>
    public List<WCGGGUIFriendTabMono> tabMonoList;
    /// <summary>
    /// Template of the chat entries that the friend chat lists borrow from the window's pool.
    /// </summary>
    public WCGGGUIMonoFriendChatItem monoChatItem;

    /// <summary>
    /// Loaded from game_gui under the name given in objName.
    /// </summary>
    public static string assetPath {
        get {
            return "gui/game_gui";
        }
    }

    public static string objName {
        get {
            return "win_friend";
        }
    }
}
