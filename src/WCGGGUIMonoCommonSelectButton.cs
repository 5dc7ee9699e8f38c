/*
 * Grid item pairing a select button and toggle with two toggle labels and two kinds of icon.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoCommonSelectButton : _TALUGUIMonoGridItem {
	public GameObject btnSelect;
	public Toggle tgeSelect;
	public Text txtTogBg;
	public Text txtTogCheckMark;
	public RawImage icon;
	public Image imgIcon;
}
