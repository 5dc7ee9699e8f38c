/*
 * Container of replay hero items; it adds no members.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

public class WCGGGUIMonoReplayHeroGrid : _TALUGUIMonoContainerWnd<WCGGGUIMonoReplayHeroItem>
{
}
