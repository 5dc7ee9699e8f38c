/*
 * Sell popup built from the shared popup parts, a counter, and two price lists for price and gain,
 * with its asset path and object name.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

public class WCGGGUIMonoBagPopSellItem : _AALBasicUIWndMono {
	public static string objName { get { return "win_bag_item_sell"; } }
	public static string assetPath { get { return "gui/game_gui.unity3d"; } }

	public WCGGGUIMonoBagPopCommon popComm;
	public WCGGGUIMonoBagPopCounter sellCounter;

	public WCGGGUIMonoBagPriceList priceBar;
	public WCGGGUIMonoBagPriceList gainBar;
}
