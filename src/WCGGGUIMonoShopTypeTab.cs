/*
 * Shop tab that pairs an EWCGShopType with a select button, a Toggle and a red tip widget.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoShopTypeTab : _AALBasicUIWndMono
{
	public GameObject btnSelect;

	public EWCGShopType shopType;

	public Toggle tgeSelect;

	public WCGGGUIMonoCommonRedTip monoRedTip;
}
