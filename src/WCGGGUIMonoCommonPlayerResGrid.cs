using GarvaFen;
using UnityEngine;
using UnityEngine.UI;
using WCG;

/// <summary>
/// Uses the battle resource item as its row type.
/// </summary>
public class WCGGGUIMonoCommonPlayerResGrid : GarvaFen._TALUGUIMonoContainerWnd<WCGGGUIMonoCommonBattleResItem>
{

}
