/*
 * Add-on scene for the grade reward window, loaded on entry and discarded on quit; once
 * initialised it is refreshed through RefreshWnd rather than showWnd.
 */
using UnityEngine;

/// <summary>
/// 等级奖励添加场景.
/// </summary>
public class WCGGGUIAddSceneDailyGradeReward : _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneDailyGradeReward>
{
	protected override void _onEnterScene()
	{ WCGGGUIWndGradeReward.instance.load(setSceneInited); }
	
	protected override void _onQuitScene()
	{ WCGGGUIWndGradeReward.instance.discard(); }
	
	protected override void _onSceneInited()
	{ WCGGGUIWndGradeReward.instance.RefreshWnd(); }
}
