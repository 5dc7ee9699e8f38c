/*
 * Invite entry holding a player icon, a state text and an invite button.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoFriendInviteListGridItem : _TALUGUIMonoGridItem {
    public WCGGGUIMonoPlayerIcon monoPlayerIcon;
    public Text txtPlayerState;
    public GameObject btnInvite;
}
