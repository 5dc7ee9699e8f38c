/*
 * Drives the end-of-battle result screens. The scene is entered only after two steps: the result
 * is set by showBattleResult or a battle end message, then completed by the battle result message.
 * startBattleSettlement shows a background and runs a chain in which each window's hide delegate
 * opens the next: grade, reward, then opponent camp, skipping any not needed. The chain ends by
 * quitting this scene and the battle.
 */
using UnityEngine;
using GarvaFen;
using ZALSALIO.p010_BattleOp;

// 战斗结束后的场景
public class WCGGGUIAddSceneBattleSettlement : _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneBattleSettlement>
{
	private WCGBattleResult		_m_brBattleResult;
	private ALStepCounter		_m_scStepCount	= new ALStepCounter();

	public WCGBattleResult battleResult
	{
		get{ return _m_brBattleResult; }
	}
	
	protected override void _onEnterScene ()
	{
		WCGGGUIBattleSettlementWndMgr.instance.loadAllObj(setSceneInited);
	}
	
	protected override void _onQuitScene ()
	{
		_m_brBattleResult	= null;
		WCGGGUIBattleSettlementWndMgr.instance.discardAllObj();
	}
	
	protected override void _onSceneInited ()
	{
		WCGGGUIWndBattleResult.instance.showWnd();
		
		if (null != WCGGGUIWndBattleTips.instance 
			&& null != WCGGGUIWndBattleTips.instance.wnd)
		{
			// Unity draws later siblings on top, so the battle tips window stays above the result
			// window.
			WCGGGUIWndBattleTips.instance.wnd.transform.SetAsLastSibling();
		}
	}

	public void showBattleResult(WCGBattleResult _result)
	{
		// Resetting restarts the two-step count for each battle; this call is one step and
		// onGetBattleResult is the other.
		_m_scStepCount.resetStepInfo();
		_m_scStepCount.chgTotalStepCount(2);
		_m_scStepCount.regAllDoneDelegate(()=>{
			enterScene();
		});
		_m_brBattleResult	= _result;
		_m_scStepCount.addDoneStepCount();
	}

	public void onGetBattleEnd(ZALSALIO_010_017_BattleEnd _msg)
	{
		_m_scStepCount.resetStepInfo();
		_m_scStepCount.chgTotalStepCount(2);
		_m_scStepCount.regAllDoneDelegate(()=>{
			enterScene();
		});
        // Example: the battle end counts 1 of 2, then the battle result message counts 2 of 2 and
        // enterScene runs.
        _m_brBattleResult	= new WCGBattleResult(_msg, !_AWCGGStageBattle.instance.IsReplay, !_AWCGGStageBattle.instance.IsReplay);
		_m_scStepCount.addDoneStepCount();
	}

	public void onGetBattleResult(ZALSALIO_010_036_OnBattleResult _msg)
	{
		// A result message that arrives before any result object is ignored and adds no step, so
		// the scene is not entered.
		if(null == _m_brBattleResult)
		{
			return;
		}
		_m_brBattleResult.onGetBattleResult(_msg);
		_m_scStepCount.addDoneStepCount();
	}

	// 开始进行战斗战果播报
	public void startBattleSettlement()
	{
		// With no result, the screen closes and the battle is quit at once.
		if(null == _m_brBattleResult)
		{
            _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneBattleSettlement>.instance.quitScene();	// 没有数据就关闭界面
			_AWCGGStageBattle.instance.QuitBattle();
			return;
		}

		WCGGGUIWndBattleResult.instance.hideWnd();
		
		// 显示背景，然后显示胜利或失败
		WCGGGUIWndResultBackGround.instance.showWnd();
		WCGGGUIWndResultBackGround.instance.refreshWidow(_m_brBattleResult);
		if(_m_brBattleResult.needShowGradeInfo && _m_brBattleResult.isGradeChanged())
        {
			_showGrade();
		}
		else
		{
			// 直接显示奖励
			_showReward();
        }
	}

	protected void 	_showGrade()
	{
		WCGGGUIWndGradeBackGroud.instance.showWnd();
		WCGGGUIWndGradeBackGroud.instance.refreshWidow(_m_brBattleResult);
		WCGGGUIWndGradeBackGroud.instance.regDelegateOnWndHide(_showReward);
	}
	
	protected void 	_showReward()
	{
		if(_m_brBattleResult.needShowReward)
		{
			WCGGGUIWndBattleSettlementReward	settlementReward	= WCGGGUIWndBattleSettlementReward.instance;
			settlementReward.showWnd();
			settlementReward.refreshWindow(_m_brBattleResult);
			settlementReward.regDelegateOnWndHide(_showCamp);
		}
		else
		{
			_showCamp();
		}
	}

	protected void 	_showCamp()
	{
		if(_m_brBattleResult.needShowCamp)
		{
			WCGGGUIWndBattleSettlementOpponent BattleSettlementOpponent	= WCGGGUIWndBattleSettlementOpponent.instance;
			BattleSettlementOpponent.showWnd();
			BattleSettlementOpponent.refreshWindow(_m_brBattleResult);
		}
		else
		{
            _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneBattleSettlement>.instance.quitScene();
			if(null != _AWCGGStageBattle.instance)
			{
				_AWCGGStageBattle.instance.QuitBattle();
			}
		}
	}
}
