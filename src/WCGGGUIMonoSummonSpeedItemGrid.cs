/*
 * Container for speed-up item rows, with no members of its own.
 */
using UnityEngine;
using GarvaFen;

public class WCGGGUIMonoSummonSpeedItemGrid : _TALUGUIMonoContainerWnd<WCGGGUIMonoSummonSpeedItem>
{

}
