/*
 * Holds a single WCGGGUIMonoCommonItem reference for bag windows.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

public class WCGGGUIMonoBagCommonItem : _AALBasicUIWndMono {
	public WCGGGUIMonoCommonItem item;
}
