/*
 * Container window of mail reward items with a title text.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoEmailRewardGrid : _TALUGUIMonoContainerWnd<WCGGGUIMonoEmailRewardGridItem> {
	public Text emailTitle;

}
