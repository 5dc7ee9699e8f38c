/*
 * Container for stone items, with no members of its own.
 */
using UnityEngine;
using GarvaFen;

public class WCGGGUIMonoSummonStoneGrid : _TALUGUIMonoContainerWnd<WCGGGUIMonoSummonStoneItem>
{
}
