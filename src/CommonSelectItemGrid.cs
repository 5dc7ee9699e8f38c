/*
 * Pairs a grid window, typed by its item class and holding an extra scroll rect, with that item,
 * which carries one name label.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoCommonSelectItemGrid : _TALUGUIMonoGridWnd<WCGGGUIMonoCommonSelectItemGridItem> {
	public ALUGUIMonoCommonScrollRect specialScrollRect;
}

public class WCGGGUIMonoCommonSelectItemGridItem : _TALUGUIMonoGridItem {
	public Text itemName;
}
