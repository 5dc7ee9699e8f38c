/*
 * One guild chat bubble: player and grade icons, chat text, time, guild position, a size helper
 * that fits the bubble to the text, and a select button.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoGuildMemChatContent : _TALUGUIMonoGridItem
{
    public WCGGGUIMonoPlayerIcon monoPlayerIcon;   // 玩家的icon
    public WCGGGUIMonoGradeIcon monoGradeIcon;     // 玩家段位Icon
    public Text txtChat;                           // 聊天内容
    public Text txtChatTime;                       // 聊天时间
    public Text txtGuildPos;                       // 玩家公会职位
    public TransformSizeFixMono transformSizeFix;  // 用于变换size的rect
    public GameObject btnSelect;                   // 选中
};
