/*
 * Pairs a recommend container with its item, which adds three buttons to the friend base item.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoFriendRecommandGrid : _TALUGUIMonoContainerWnd<WCGGGUIMonoFriendRecommandItem> {

}

public class WCGGGUIMonoFriendRecommandItem : WCGGGUIMonoFriendBaseItem {
    public GameObject btnDelect;
    public GameObject btnDetail;
    public GameObject btnApp;
}
