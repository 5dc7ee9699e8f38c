/*
 * Holds one display text and a change button.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoCommonSelectChgItem : _AALBasicUIWndMono {
	public Text textShow;
	public GameObject changeBtn;
}
