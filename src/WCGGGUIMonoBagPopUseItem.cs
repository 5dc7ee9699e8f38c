/*
 * Use popup combining the shared popup parts with a counter, plus its asset path and object name.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

public class WCGGGUIMonoBagPopUseItem : _AALBasicUIWndMono {
	public static string objName { get { return "win_bag_item_use"; } }
	public static string assetPath { get { return "gui/game_gui.unity3d"; } }

	public WCGGGUIMonoBagPopCommon popComm;
	public WCGGGUIMonoBagPopCounter counter;
}
