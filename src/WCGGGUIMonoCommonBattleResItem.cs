/*
 * Holds a resource icon, count and name texts and an add button.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoCommonBattleResItem : _AALBasicUIWndMono {
	public Image imgResType;
	public Text txtResCount;
	public Text txtResName;
	public GameObject btnAddRes;
}
