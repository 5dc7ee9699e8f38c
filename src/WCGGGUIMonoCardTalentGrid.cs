/*
 * A container window of card talent items, used by the card info window.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoCardTalentGrid : _TALUGUIMonoContainerWnd<WCGGGUIMonoCardTalentItem>
{
}
