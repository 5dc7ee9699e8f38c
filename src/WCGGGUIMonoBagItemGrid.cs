/*
 * Bag item grid that adds a noneItemsTips object to its base grid.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

public class WCGGGUIMonoBagItemGrid : _TALUGUIMonoGridWnd<WCGGGUIMonoBagGridItem> {
	public GameObject noneItemsTips;
}
