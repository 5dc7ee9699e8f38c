/*
 * Reference holders for a bag item detail bar: icon, description, price list, and a forbid-sell
 * marker next to the sell and use buttons.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

public class WCGGGUIMonoBagDetailBar : _AALBasicUIWndMono {
	public static string assetPath { get { return "gui/game_gui.unity3d"; } }
	public static string objName { get { return "win_bag_detail"; } }

	public WCGGGUIMonoBagCommonItem itemIcon;
	public Text itemDes;
	public WCGGGUIMonoBagPriceList priceList;

	public GameObject forbidSell;
	public GameObject sellBtn;
	public GameObject useBtn;
}
