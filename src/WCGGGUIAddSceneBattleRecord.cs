/*
 * Addition UI scene for viewing battle records. Entering loads the record window and the
 * two-versus-two opponent detail window, and initialisation waits for both; viewBattleRecoard
 * enters the scene and registers showing the record window as an enter delegate.
 */
using UnityEngine;
using GarvaFen;

// 添加战斗的录像UI场景
public class WCGGGUIAddSceneBattleRecord : _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneBattleRecord>
{
	protected override void _onEnterScene ()
	{
		ALStepCounter stepCounter = new ALStepCounter ();
		stepCounter.chgTotalStepCount (2);
		stepCounter.regAllDoneDelegate (setSceneInited);
		WCGGGUIWndBattleRecord.instance.load (stepCounter.addDoneStepCount);
		WCGGGUIWndTwoToTwoOpponentDetail.instance.load (stepCounter.addDoneStepCount);
	}
	
	protected override void _onQuitScene ()
	{
		WCGGGUIWndBattleRecord.instance.discard ();
		WCGGGUIWndTwoToTwoOpponentDetail.instance.discard ();
	}
	
	protected override void _onSceneInited ()
	{
		// do nothing	
	}

	public  void viewBattleRecoard()
	{
		enterScene();
		regEnterDelegate(()=>{
			WCGGGUIWndBattleRecord.instance.showWnd();
		});
	}
}
