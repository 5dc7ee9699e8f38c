using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

/// <summary>
/// A grid cell that wraps one WCGGGUIMonoShopGoods view.
/// </summary>
public class WCGGGUIMonoShopGoodsItem:_TALUGUIMonoGridItem
{
    public WCGGGUIMonoShopGoods goods;
}
