/*
 * Season grade reset panel with a close button, a title Text and a grade icon.
 */
using GarvaFen;

public class WCGGGUIMonoNewSeaonGradeReset : _AALBasicUIWndMono {

	public UnityEngine.GameObject btnClose;
	public UnityEngine.UI.Text txtTitle;
	public WCGGGUIMonoGradeIcon monoGradeIcon;
}
