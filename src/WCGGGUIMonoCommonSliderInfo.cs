/*
 * Groups a Slider, its value Text and the goShowMaxNoTouch and goShowMaxTouch objects.
 */
using GarvaFen;

public class WCGGGUIMonoCommonSliderInfo : _AALBasicUIWndMono {

	public UnityEngine.UI.Slider sldValue;
	public UnityEngine.UI.Text txtValue;
	public UnityEngine.GameObject goShowMaxNoTouch;
	public UnityEngine.GameObject goShowMaxTouch;
}
