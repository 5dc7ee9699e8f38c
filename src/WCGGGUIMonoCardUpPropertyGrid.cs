using UnityEngine;
using GarvaFen;

/// <summary>
/// 卡牌属性列表
/// </summary>
public class WCGGGUIMonoCardUpPropertyGrid : _TALUGUIMonoContainerWnd<WCGGGUIMonoCardPropertyItem>
{
}
