/*
 * Reference holders for a bag item selection grid; each item carries an item display, a select
 * button and a selected marker.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

public class WCGGGUIMonoBagSelectItemGrid : _TALUGUIMonoContainerWnd<WCGGGUIMonoBagSelectItemGridItem> {
}

public class WCGGGUIMonoBagSelectItemGridItem : _AALBasicUIWndMono {
	public WCGGGUIMonoCommonItem monoItem = null;
	public GameObject btnSelect = null;
	public GameObject goSelected = null;
}
