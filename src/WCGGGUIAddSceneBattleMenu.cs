/*
 * Shows the battle menu over a transparent background scene. Initialisation waits for both the
 * background scene and the menu window load; it then shows the menu and makes a click on the
 * background quit this scene, which discards the menu and quits the background.
 */
using UnityEngine;
using GarvaFen;

// UI:战斗菜单
public class WCGGGUIAddSceneBattleMenu : _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneBattleMenu>
{

	protected override void _onEnterScene()
	{
		ALStepCounter	stepCounter	= new ALStepCounter();
		stepCounter.chgTotalStepCount(2);
		stepCounter.regAllDoneDelegate(setSceneInited);
		WCGSingleton<WCGPUIAddSceneTransparentBk>.instance.enterScene();
		WCGSingleton<WCGPUIAddSceneTransparentBk>.instance.regInitDelegate(stepCounter.addDoneStepCount);
		WCGGGUIWndBattleMenu.instance.load();
		WCGGGUIWndBattleMenu.instance.regLoadDoneDelegate(stepCounter.addDoneStepCount);
	}

	protected override void _onQuitScene()
	{
		WCGGGUIWndBattleMenu.instance.discard();
		WCGSingleton<WCGPUIAddSceneTransparentBk>.instance.quitScene();
	}

	protected override void _onSceneInited()
	{
		WCGGGUIWndBattleMenu.instance.showWnd();
		WCGSingleton<WCGPUIAddSceneTransparentBk>.instance.setClickOp(quitScene);
	}
}
