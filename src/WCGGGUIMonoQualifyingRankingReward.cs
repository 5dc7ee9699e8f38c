/*
 * Ranking reward panel: close and get buttons, a reward name Text, an icon and a reward item grid.
 */
using GarvaFen;

public class WCGGGUIMonoQualifyingRankingReward : _AALBasicUIWndMono {


	public UnityEngine.GameObject btnClose;
	public UnityEngine.UI.Text txtRewardName;
	public UnityEngine.UI.RawImage icon;
	public UnityEngine.GameObject btnGetReward;
	public   WCGGGUIMonoCommonItemGrid monoRewardGrid;
}
