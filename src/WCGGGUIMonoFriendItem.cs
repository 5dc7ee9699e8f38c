/*
 * Pairs a friend container with its item, which extends the friend base item with two buttons.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoFriendGrid : _TALUGUIMonoContainerWnd<WCGGGUIMonoFriendItem> {
}

public class WCGGGUIMonoFriendItem : WCGGGUIMonoFriendBaseItem {
    public GameObject btnDelect;
    public GameObject btnDetial;
}
