using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 自定义战斗的关卡
/// </summary>
public class WCGGGUIMonoCustomBattleDungeonGrid : GarvaFen._TALUGUIMonoContainerWnd<WCGGGUIMonoCustomBattleDungeonItem>
{
}
