/*
 * Holds the price entries that make up one price list.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

public class WCGGGUIMonoBagPriceList : _AALBasicUIWndMono {
	public List<WCGGGUIMonoBagPriceItem> priceItemMonoList;
}
