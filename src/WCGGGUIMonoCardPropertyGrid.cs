/*
 * A container window of card property items, used by the card detail, card info and
 * upgrade-complete windows.
 */
using GarvaFen;
using UnityEngine;

public class WCGGGUIMonoCardPropertyGrid : _TALUGUIMonoContainerWnd<WCGGGUIMonoCardPropertyItem>
{
}
