/*
 * Hosts four tooltip windows (actor, team skill, text and actor operation) as one addition UI
 * scene. Entering loads all four, the scene counts as initialised once every load has reported
 * done, and quitting discards them. Each show method goes through _showTip. It runs its
 * show-and-fill action at once if the scene is initialised; otherwise it enters the scene first
 * and defers the action until initialisation.
 */
using UnityEngine;
using GarvaFen;

public class WCGGGUIAddSceneActorToolTip : _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneActorToolTip>
{
	protected override void _onEnterScene()
	{
		ALStepCounter	stepCounter	= new ALStepCounter();
		// Four steps, one per window load below; setSceneInited fires only after the fourth
		// addDoneStepCount.
		stepCounter.chgTotalStepCount(4);
		stepCounter.regAllDoneDelegate(setSceneInited);
		WCGGGUIWndActorToolTip.instance.load(stepCounter.addDoneStepCount);
		WCGGGUIWndTeamSkillToolTip.instance.load(stepCounter.addDoneStepCount);
		WCGGGUIWndTextToolTip.instance.load(stepCounter.addDoneStepCount);
		WCGGGUIWndActorOperationToolTip.instance.load(stepCounter.addDoneStepCount);
	}

	protected override void _onQuitScene()
	{
		WCGGGUIWndActorToolTip.instance.discard();
		WCGGGUIWndTeamSkillToolTip.instance.discard();
		WCGGGUIWndTextToolTip.instance.discard();
		WCGGGUIWndActorOperationToolTip.instance.discard();
	}

	protected override void _onSceneInited()
	{
		// do nothing
	}

	public void showActorTooltip(WCGActorRefObj _actorRef, int _level, WCGActorLogic _condition)
	{
		if(null == _actorRef)
		{
			Debug.LogError("_actorRef == null || _actorLevel == null");
			return;
		}
		_showTip(()=>{
			WCGGGUIWndActorToolTip.instance.showWnd();
			WCGGGUIWndActorToolTip.instance.setActorDetail(_actorRef, _level, _condition);
		});
	}

	public void showBuildingToolTip(WCGActorRefObj _buildingRefObj, int _level)
	{
		_showTip(()=>{
			WCGGGUIWndActorToolTip.instance.showWnd();
			WCGGGUIWndActorToolTip.instance.setBuildingDetail(_buildingRefObj, _level);
		});
	}

	public void showTeamskillToolTip(TeamSkillObj _skillObj)
	{
		_showTip(()=>{
			WCGGGUIWndTeamSkillToolTip.instance.showWnd();
			WCGGGUIWndTeamSkillToolTip.instance.setTeamSkillDetail(_skillObj);
		});
	}

	public void showOperationToolTip(WCGActorOperation _operation)
	{
		_showTip(()=>{
			WCGGGUIWndActorOperationToolTip.instance.showWnd();
			WCGGGUIWndActorOperationToolTip.instance.setOpertionDetail(_operation);
		});
	}

	public void showTextToolTip(string _textLanguageKey)
	{
		_showTip(()=>{
			WCGGGUIWndTextToolTip.instance.showWnd();
			WCGGGUIWndTextToolTip.instance.setTextDesc(_textLanguageKey);
		});
	}

	/// <summary>
	/// Hides all four windows whatever was shown, so a caller needs no record of which tooltip is
	/// open.
	/// </summary>
	public void hideTip()
	{
		WCGGGUIWndActorToolTip.instance.hideWnd();
		WCGGGUIWndTeamSkillToolTip.instance.hideWnd();
		WCGGGUIWndTextToolTip.instance.hideWnd();
		WCGGGUIWndActorOperationToolTip.instance.hideWnd();
	}

	/// <summary>
	/// A null action is skipped in the initialised branch; when not initialised, the action is
	/// registered after enterScene to run once initialisation completes.
	/// </summary>
	protected void _showTip(System.Action _initDelegate)
	{
		if(isInited)
		{
			if(null != _initDelegate)
			{
                _initDelegate();
			}
		}
		else
		{
			enterScene();
			regInitDelegate(_initDelegate);
		}
	}
}
