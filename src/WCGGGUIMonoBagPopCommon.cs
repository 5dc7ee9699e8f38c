/*
 * Shared popup parts: item display, name and count texts, and close and confirm buttons.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

public class WCGGGUIMonoBagPopCommon : _AALBasicUIWndMono {
	public WCGGGUIMonoBagCommonItem item;

	public Text itemName;
	public Text itemCount;

	public GameObject closeBtn;
	public GameObject confirmBtn;
}
