/*
 * Grid item for one bag slot with item display, new tag, click button, normal and highlight states
 * and a count text.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

public class WCGGGUIMonoBagGridItem : _TALUGUIMonoGridItem {
	public WCGGGUIMonoCommonItem item;
	public GameObject tagNew;
	public GameObject clickBtn;
	public GameObject normal;
	public GameObject highlight;
	public Text itemCount;
	[Tooltip("物品显示数量上限,如:999+")]
	public int limitCount = 999;
}
