/*
 * Grade reward panel: close and get buttons, a reward name Text, a reward box object, an icon
 * RawImage and a reward item grid.
 */
using GarvaFen;

public class WCGGGUIMonoQualifyingGradeReward : _AALBasicUIWndMono {

	public UnityEngine.GameObject btnClose;
	public UnityEngine.UI.Text txtRewardName;
	public UnityEngine.GameObject goRewardBox;
	public UnityEngine.UI.RawImage icon;
	public UnityEngine.GameObject btnGetReward;
	public   WCGGGUIMonoCommonItemGrid monoRewardGrid;
}
