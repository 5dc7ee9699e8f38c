/*
 * One price entry: an amount text and a currency icon image.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

public class WCGGGUIMonoBagPriceItem : _AALBasicUIWndMono {
	public Text price;
	public Image currencyIcon;
}
