/*
 * Chat grid container that also holds the input side: the current channel type and its label, a
 * channel picker with its own grid, an input field and text, and a send button beside a cooldown
 * button with time text.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoCustomBattleChatGrid : _TALUGUIMonoContainerWnd<WCGGGUIMonoCustomBattleChatGridItem> {
    public GameObject btnCloseGrid;
    public EWCGChatType curChatChannel;
    public Text txtCurChatChannalName;
    public GameObject btnSelectChatChannal;
    public GameObject goChatChannel;
    public WCGGGUIMonoCustomBattleChatChannalGrid chatChannelGrid;
    public InputField inputField;
    public Text inputTxt;
    public GameObject btnSend;
    public GameObject btnSendCD;
    public Text txtCDTime;
}
