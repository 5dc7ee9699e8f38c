using GarvaFen;
using WCGData;
using UnityEngine.UI;
using UnityEngine;
using WCGBase;

/// <summary>
/// Grid that holds the arena entry items.
/// </summary>
public class WCGGGUIMonoEquitableArenaGrid : _TALUGUIMonoContainerWnd<WCGGGUIMonoEquitableArenaItem>
{


};
