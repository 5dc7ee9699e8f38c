/*
 * Purchase window holding a goods view, a buyNumText, back and buy buttons, and four quantity
 * buttons: min, max, reduce and add. It declares no logic of its own; assetPath and objName are
 * static.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoShopGoodsBuyBar : _AALBasicUIWndMono
{
	public static string assetPath { get; } = "gui/game_gui";

	public static string objName { get; } = "win_shop_goods_buy";

	public WCGGGUIMonoShopGoods goods;

	public Text buyNumText;

	public GameObject backBtn;

	public GameObject buyBtn;

	public GameObject minBtn;

	public GameObject maxBtn;

	public GameObject reduceBtn;

	public GameObject addBtn;
}
