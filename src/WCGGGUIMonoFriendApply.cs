/*
 * Pairs a container of friend application items with that item, which extends the friend base item
 * with a mark and three buttons.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoFriendAppGrid : _TALUGUIMonoContainerWnd<WCGGGUIMonoFriendAppItem> {
}

public class WCGGGUIMonoFriendAppItem : WCGGGUIMonoFriendBaseItem {
    public RectTransform rectAppMark;
    public GameObject btnRefuse;
    public GameObject btnDetail;
    public GameObject btnAgres;
}
