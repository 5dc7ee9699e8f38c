/*
 * The Serializable attribute lets Unity edit the list of type-to-color entries in the inspector;
 * each entry gives one chat type a type color and a message color for the chat line's two texts.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class WCGChatItemInfo {
    public EWCGChatType type;
    public Color typeColor;
    public Color msgColor;
}

public class WCGGGUIMonoCustomBattleChatGridItem : _TALUGUIMonoGridItem {
    public List<WCGChatItemInfo> chatItemInfoList;
    public Text txtChatTypeName;
    public Text txtChat;
}
