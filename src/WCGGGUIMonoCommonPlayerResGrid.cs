/*
 * Container grid whose items are common battle resource entries.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoCommonPlayerResGrid : GarvaFen._TALUGUIMonoContainerWnd<WCGGGUIMonoCommonBattleResItem>
{

}
