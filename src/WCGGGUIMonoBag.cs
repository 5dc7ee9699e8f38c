/*
 * Reference holders for a bag window: one WCGGGUIMonoBagTab per tab, the item grid and a return
 * button.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

public class WCGGGUIMonoBag : _AALBasicUIWndMono {
	public static string assetPath { get { return "gui/game_gui.unity3d"; } }
	public static string objName { get { return "win_bag"; } }

	public List<WCGGGUIMonoBagTab> tabList = null;
	public WCGGGUIMonoBagItemGrid itemGrid = null;
	public GameObject returnBtn = null;
}
