/*
 * Container window typed to hold random card grid items.
 */
using UnityEngine;
using UnityEngine.UI;

using GarvaFen;

public class WCGGGUIMonoRandomCardsGrid : _TALUGUIMonoContainerWnd<WCGGGUIMonoRandomCardsGridItem>
{

}
