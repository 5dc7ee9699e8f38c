/*
 * Add-on scene that loads the daily first-victory window on entry, shows it once initialised and
 * discards it on quit.
 */
using UnityEngine;

/// <summary>
/// 每日首胜添加场景.
/// </summary>
public class WCGGGUIAddSceneDailyFirstVictory : _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneDailyFirstVictory>
{
	protected override void _onEnterScene()
	{
		WCGGGUIWndDailyFirstVictory.instance.load(setSceneInited);
	}
	
	protected override void _onQuitScene()
	{
		WCGGGUIWndDailyFirstVictory.instance.discard();
	}
	
	protected override void _onSceneInited()
	{
		WCGGGUIWndDailyFirstVictory.instance.showWnd();
	}
}
