/*
 * Container for guild chat items, with a no-chat marker and a scrollbar.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoGuildMemChatGrid : _TALUGUIMonoContainerWnd<WCGGGUIMonoGuildMemChatItem>
{
    public GameObject goNoChatMark;              // 没聊天标识
    public Scrollbar chatGridScrollBar;          // 聊天的滚动条
};
