/*
 * Container window typed to hold friend population items.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

public class WCGGGUIMonoBattleFriendPopulationGrid : _TALUGUIMonoContainerWnd<WCGGGUIMonoBattleFriendPopulationItem>
{

}
