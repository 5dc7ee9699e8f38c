/*
 * Reference holders for a bag currency bar: resource entries and a power-and-time component, with
 * its asset path and object name.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

public class WCGGGUIMonoBagCurrencyBar : _AALBasicUIWndMono {
	public static string assetPath { get { return "gui/game_gui.unity3d"; } }
	public static string objName { get { return "win_bag_top_currency"; } }

	public List<WCGGGUIMonoResData> monoResList;
	public WCGGGUIMonoBattleSystemPowerAndTime powerAndTimeInfo = null;
}
