/*
 * Container window typed to actor items, adding no members.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoLivePlayerInfoActorGrid : _TALUGUIMonoContainerWnd<WCGGGUIMonoLivePlayerInfoActorGridItem> {
}
