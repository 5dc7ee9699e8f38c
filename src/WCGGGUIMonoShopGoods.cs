/*
 * Single shop goods display: item, resource image, price, purchasable count, details, sold marker,
 * click target and card chip object.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

public class WCGGGUIMonoShopGoods : _AALBasicUIWndMono
{
    public WCGGGUIMonoCommonItem monoItem;
    public Image resImage;
    public Text priceText;
    public Text canBuyNumText;
    public Text detailsText;
    public GameObject SoldGo;
    public GameObject goodsBtn;
    public GameObject goCardChip;
}
