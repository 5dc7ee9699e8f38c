/*
 * Channel option holding its chat type, a select button and a name text.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoCustomBattleChatChannalGridItem : _TALUGUIMonoGridItem {
    public EWCGChatType channelType;
    public GameObject btnSelect;
    public Text txtChannelName;
}
