/*
 * Window wrapping a select-item grid, an extra item count and a close button.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoCommonSelectItem: _AALBasicUIWndMono {
	public WCGGGUIMonoCommonSelectItemGrid selectItemGrid;
	public int elseSelectItemCount;
	public GameObject closeBtn;

}
