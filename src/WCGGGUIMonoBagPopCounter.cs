/*
 * Counter widget references: increase, decrease, max and min buttons plus a count text.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

public class WCGGGUIMonoBagPopCounter : _AALBasicUIWndMono {
	public GameObject increaseBtn;
	public GameObject decreaseBtn;
	public GameObject maxBtn;
	public GameObject minBtn;
	public Text countInfo;
}
