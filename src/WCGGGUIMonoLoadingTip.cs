/*
 * Loading tip Text with an Animation and two float timings, show_time and interval_time.
 */
using GarvaFen;

public class WCGGGUIMonoLoadingTip : _AALBasicUIWndMono {

	public UnityEngine.UI.Text txtTip;
	public UnityEngine.Animation wndAnim;
	public float show_time;
	public float interval_time;
}
