/*
 * Chat bar window with a compact bar, a chat button, a last-message item, and a chat grid whose
 * root object is kept in its own field, plus constant static strings for asset path and object
 * name.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoCustomBattleChatBar : _AALBasicUIWndMono {
    public GameObject goChatEasyBar;
    public GameObject btnChat;
    public WCGGGUIMonoCustomBattleChatGridItem lastChatItem;
    public GameObject goChatGrid;
    public WCGGGUIMonoCustomBattleChatGrid gridChat;

    public static string assetPath {
        get {
            return "gui/game_gui";
        }
    }

    public static string objName {
        get {
            return "win_custom_battle_chat_bar";
        }
    }
}
