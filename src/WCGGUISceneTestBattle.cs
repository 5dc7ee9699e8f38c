/*
 * Runs the test battle screen as a UI scene. On entry it loads the test battle manager's windows
 * behind a one-step counter that reports to setSceneInited. _onSceneInited shows four of those
 * windows, and quitting discards them all. The #define applies to this file only.
 */
#define __CLICK_BATTLE_RES_FACE__

using UnityEngine;



public class WCGGUISceneTestBattle : _ATWCGBasicUIScene<WCGGUISceneTestBattle>
{
	// such as "WCGGUISceneTransformation"
	public override EWCGUISceneType sceneType
	{
		get { return EWCGUISceneType.TEST_BATTLE; } 
	}
	
	public WCGGUISceneTestBattle()
	{
	}
	
	//////////////////////////////////////////////////////////////////////////
	// method

	// 子类实现当不需要筛选的时候返回false，需要筛选的话返回true
	public override bool needCheckTutorial
	{
		get { return false; }
	}
	
	
	/* 
	 * Enable control flow for this scene.
	 */
	protected override void _onEnterScene()
	{
		GarvaFen.ALStepCounter _stepCounter = new GarvaFen.ALStepCounter();
		_stepCounter.resetStepInfo();
		// One step, because the counter waits on the single manager load, whose callback is
		// addDoneStepCount.
		_stepCounter.chgTotalStepCount(1);	// WCGGGUITestBattleWndMgr
		_stepCounter.regAllDoneDelegate(setSceneInited);

		WCGGGUITestBattleWndMgr.instance.loadAllObj(_stepCounter.addDoneStepCount);
	}
	
	/* 
	 * Disable control flow for this scene
	 */
	protected override void _onQuitScene()
	{
		WCGGGUITestBattleWndMgr.instance.discardAllObj();
	}
	
	// 初始化完成后显示窗口
	protected override void _onSceneInited()
	{
		// WCGGGUIWndBattleTips loads with the set but is not shown here.
		WCGGGUIWndTestBattle.instance.showWnd();
		WCGGGUIWndBlood.instance.showWnd();	
		WCGGGUIWndBloodNoOp.instance.showWnd();
		WCGGGUIWndBattleDragCancel.instance.showWnd();
	}
	
	public override bool canShowGetItemNotice
	{
		get 
		{
			return false;
		} 
	}

	protected override void _onSceneCheckDone()
	{

	}
}
