/*
 * Grid item holding a common item grid and a confirm button.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoRewardItemEmailAccess : _TALUGUIMonoGridItem {
	public WCGGGUIMonoCommonItemGrid emailRewardItemMono;
	public GameObject comfirmBtn;


}
