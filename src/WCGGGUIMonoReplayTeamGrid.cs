/*
 * Container of replay team items; it adds no members.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

public class WCGGGUIMonoReplayTeamGrid : _TALUGUIMonoContainerWnd<WCGGGUIMonoReplayTeamItem>
{
}
