/*
 * One bag tab: the EWCGBagItemType it stands for, its button, red tip, and normal and highlight
 * states.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

public class WCGGGUIMonoBagTab : _AALBasicUIWndMono {
	public EWCGBagItemType classif;
	public GameObject btn;
	[SerializeField]
	public WCGGGUIMonoCommonRedTip redTip;
	public GameObject normal;
	public GameObject highlight;
}
