/*
 * A grid window, not a container window, of common actor items with an extra mask tip object;
 * WCGGGUIMonoTeam keeps a list of these.
 */
using GarvaFen;
using UnityEngine;

public class WCGGGUIMonoRaceArmsGrid : _TALUGUIMonoGridWnd<WCGGGUIMonoCommonActorItem>
{
    public GameObject goMaskTip;
}
