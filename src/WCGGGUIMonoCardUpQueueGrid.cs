using UnityEngine;
using GarvaFen;

/// <summary>
/// 升级队列格子
/// </summary>
public class WCGGGUIMonoCardUpQueueGrid : _TALUGUIMonoContainerWnd<WCGGGUIMonoCardUpQueueItem>
{
}
