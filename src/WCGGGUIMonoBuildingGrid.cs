using UnityEngine;
using GarvaFen;

/// <summary>
/// 战斗建筑建造表格窗口
/// </summary>
public class WCGGGUIMonoBuildingGrid : _TALUGUIMonoContainerWnd<WCGGGUIMonoBattleGridBuildingItem> { }
