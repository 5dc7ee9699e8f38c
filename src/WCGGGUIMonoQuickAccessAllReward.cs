/*
 * Container of quick access reward items that also holds a confirm button.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoQuickAccessAllReward : _TALUGUIMonoContainerWnd<WCGGGUIMonoQuickAccessItemReward> {
	//确认按钮
    public GameObject comfirmBtn;

}
