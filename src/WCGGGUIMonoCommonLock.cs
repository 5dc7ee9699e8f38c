/*
 * Holds an unlock tip label, a function type, a select button and a tip string.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoCommonLock : _AALBasicUIWndMono {
	public Text txtUnlockTip;
	public EWCGFunctionType type;
	public GameObject btnSelect;
	public string selectTip;
}
