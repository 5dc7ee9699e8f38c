using UnityEngine;
using GarvaFen;

/// <summary>
/// 阵营兵种替换表格
/// </summary>
public class WCGGGUIMonoRaceArmsReplaceGrid : _TALUGUIMonoGridWnd<WCGGGUIMonoCommonActorItem>
{

}
