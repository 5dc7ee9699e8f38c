using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

/// <summary>
/// A grid cell that wraps one WCGGGUIMonoShopGoods view.
/// </summary>
public class WCGGGUIMonoShopGoodsItem:_TALUGUIMonoGridItem
{
    public WCGGGUIMonoShopGoods goods;
    /// <summary>
    /// Shown over a slot that the player's level has not opened yet, with the level that opens it.
    /// </summary>
    public GameObject goLock;
    public Text txtUnlockLevel;
}
