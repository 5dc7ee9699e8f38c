/*
 * Grid item with a resource count text and an icon.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoCommonTechnologyResItem : _TALUGUIMonoGridItem {
	public Text ResNumText;
	public Image ResIcon;
}
