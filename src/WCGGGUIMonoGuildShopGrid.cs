using GarvaFen;
using UnityEngine;
using UnityEngine.UI;
using WCGBase;
using WCGData;

/// <summary>
/// Container of shop goods. It reuses the common goods item.
/// </summary>
public class WCGGGUIMonoGuildShopGrid : _TALUGUIMonoContainerWnd<WCGGGUIMonoShopGoodsItem>
{
};
