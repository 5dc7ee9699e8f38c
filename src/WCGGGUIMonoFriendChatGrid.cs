/*
 * Container for friend chat items, with a scrollbar reference for the chat list.
 */
using GarvaFen;
using UnityEngine.UI;
using UnityEngine;

public class WCGGGUIMonoFriendChatGrid : _TALUGUIMonoContainerWnd<WCGGGUIMonoFriendChatItem>
{
    public Scrollbar chatGridScrollBar;              // 聊天的滚动条
};
