/*
 * Holds references for a box goods purchase window: goods view, a fixed item's raw and sprite
 * icons and count, a random item grid, buy and close buttons.
 */
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoShopBoxGoodsBuyBar : GarvaFen._AALBasicUIWndMono
{
    public WCGGGUIMonoShopGoods goods;
    public RawImage texIconFixedItem;
    public Image iconFixedItem;
    public Text txtFixedItemNum;
    public WCGGGUIMonoShopBoxGoodsRandomGrid randomItemGrid;
    public GameObject btnBuy;
    public GameObject btnClose;

    public static string assetPath { get { return "gui/game_gui.unity3d"; } }
    public static string objName { get { return "win_shop_box_goods_buy"; } }
}
