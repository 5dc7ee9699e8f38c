/*
 * Reference holders for a bag item selection window: the selection grid, confirm and close
 * buttons, a select tip and a progress text.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

public class WCGGGUIMonoBagSelectItem : _AALBasicUIWndMono {
	public static string assetPath { get { return "gui/game_gui.unity3d"; } }
	public static string objName { get { return "win_bag_select_item"; } }

	public WCGGGUIMonoBagSelectItemGrid monoGrid = null;
	public GameObject btnConfirm = null;
	public GameObject goSelectTip = null;
	public Text txtProcess = null;
	public GameObject btnClose = null;
}
