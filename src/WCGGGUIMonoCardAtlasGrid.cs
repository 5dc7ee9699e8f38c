using UnityEngine;
using GarvaFen;

/// <summary>
/// 卡牌图鉴表格
/// </summary>
public class WCGGGUIMonoCardAtlasGrid : _TALUGUIMonoContainerWnd<WCGGGUIMonoCardAtlasItem>
{

}
