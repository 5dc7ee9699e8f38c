/*
 * Describes the guild member chat window: a fixed asset path and object name, a text input, a send
 * button and the chat grid.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoGuildMemberChat : _AALBasicUIWndMono
{
    public static string assetPath { get { return "gui/game_gui.unity3d"; } }
    public static string objName
    {
        get
        {
            return "win_guild_member_chat";
        }
    }
    public InputField inputText;                            // 输入框
    public GameObject btnSend;                              // 发送按钮
    public WCGGGUIMonoGuildMemChatGrid monoMemChatGrid;     // 聊天显示
};
