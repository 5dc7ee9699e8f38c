/*
 * Container for tower score items, with no members of its own.
 */
using UnityEngine;
using GarvaFen;

public class WCGGGUIMonoSummonStoneTowerScoreGrid : _TALUGUIMonoContainerWnd<WCGGGUIMonoSummonStoneTowerScoreItem>
{
}
