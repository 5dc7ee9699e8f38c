/*
 * Holds a red tip transform and the text showing its number.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoCommonRedTip : _AALBasicUIWndMono {
	public RectTransform rectRedTip;
	public Text textRedTipNum;
}
