/*
 * Container of invite items with title and online info texts.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoFriendInviteListGrid : _TALUGUIMonoContainerWnd<WCGGGUIMonoFriendInviteListGridItem> {
    public Text txtFriendTitle;
    public Text txtFriendOnlineInfo;
}
