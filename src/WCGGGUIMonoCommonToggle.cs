/*
 * Holds a select button, the toggle and a red tip; the notice tab item extends it.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoCommonToggle : _AALBasicUIWndMono {
	public GameObject btnSelect;
	public Toggle tgeSelect;
	public WCGGGUIMonoCommonRedTip monoRedTip;
}
