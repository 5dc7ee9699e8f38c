/*
 * Container for arena items; beyond fixing the item type it adds nothing.
 */
using GarvaFen;
using UnityEngine.UI;
using UnityEngine;

public class WCGGGUIMonoEquitableArenaGrid : _TALUGUIMonoContainerWnd<WCGGGUIMonoEquitableArenaItem>
{


};
