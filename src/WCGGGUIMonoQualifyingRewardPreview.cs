/*
 * Reward preview window with two mirrored sections, now step and next step, each a root object,
 * title, reward name and reward grid, plus a close button and static assetPath and objName
 * constants.
 */
using GarvaFen;

public class WCGGGUIMonoQualifyingRewardPreview: _AALBasicUIWndMono {

	public static string assetPath { get { return "gui/game_gui.unity3d"; } }
	public static string objName { get { return "win_reward_preview"; } } 

	public UnityEngine.GameObject btnClose;

	public UnityEngine.GameObject goNowStep;
	public UnityEngine.GameObject goNextStep;

	public UnityEngine.UI.Text nowStepTitle;
	public UnityEngine.UI.Text nowStepRewardName;
	public WCGGGUIMonoCommonItemGrid nowStepRewardItemGrid;

	public UnityEngine.UI.Text nextStepTitle;
	public UnityEngine.UI.Text nextStepRewardName;
	public WCGGGUIMonoCommonItemGrid nextStepRewardItemGrid;
}
