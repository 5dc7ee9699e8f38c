using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 创建的房间Grid
/// </summary>
public class WCGGGUIMonoCustomBattleRoomGrid : GarvaFen._TALUGUIMonoContainerWnd<WCGGGUIMonoCustomBattleRoomItem>
{
   
}
