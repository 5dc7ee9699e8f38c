/*
 * One guild chat row with self and other roots and a content view for each side.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoGuildMemChatItem : _TALUGUIMonoGridItem
{
    public GameObject goSelfChat;                              // 自己聊天
    public GameObject goOtherChat;                             // 他人聊天
    public WCGGGUIMonoGuildMemChatContent monoSelfChatContent; // 自己的聊天内容
    public WCGGGUIMonoGuildMemChatContent monoOtherChatContent;// 他人的聊天内容
};
