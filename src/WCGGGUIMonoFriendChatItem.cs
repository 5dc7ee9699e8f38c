/*
 * One chat row holding both a self layout and an other layout, each with its own root object and
 * content view.
 */
using GarvaFen;
using UnityEngine.UI;
using UnityEngine;

public class WCGGGUIMonoFriendChatItem : _TALUGUIMonoGridItem
{
    public GameObject rectSelfChat;              // 自己聊天的rect
    public GameObject rectOtherChat;             // 他人聊天的rect

    public WCGGGUIMonoFriendChatContent monoSelfChat;      // 自己的聊天数据显示
    public WCGGGUIMonoFriendChatContent monoOtherChat;     // 他人的聊天数据显示
};
