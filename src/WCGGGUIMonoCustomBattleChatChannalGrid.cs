/*
 * Container window typed to chat channel items, adding no members.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoCustomBattleChatChannalGrid : _TALUGUIMonoContainerWnd<WCGGGUIMonoCustomBattleChatChannalGridItem> {
}
