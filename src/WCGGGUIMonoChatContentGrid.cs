/*
 * Custom container for a friend chat view that keeps two chat content templates, one for the
 * player and one for others, a no-friend-selected marker and the scrollbar.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoChatContentGrid : _TALUGUIMonoCustomContainerWnd
{
    public WCGGGUIMonoFriendChatContent monoTmpChatSelf;       // 预设的自己的聊天内容
    public WCGGGUIMonoFriendChatContent monoTmpChatOther;      // 预设的他人的聊天内容
    public GameObject goNoSelectFriendMark;                    // 没有选择好友的提示
    public Scrollbar chatGridScrollBar;                        // 聊天的滚动条
};
