/*
 * Runs a step-by-step tutorial overlay on the top UI layer: an index walks the mono window's step
 * list, moved on by next-step buttons, by a drag dropped on its target, or by a matching trigger
 * message. Each advance goes through _stepCrossFade. It removes the old step's movement mask and
 * listener and applies its exit toggles, then either ends the tutorial after the last step or
 * enters the next one. Entering parses the step's effect strings, registers listeners and toggles
 * objects, and effects are timed by the battle's next logic time when a battle exists. Hiding
 * resets the index, so each show starts at step 0.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using GarvaFen;

/// <summary>
/// Subclasses supply beforeEnterNewStep, which can stop a step's setup after the step object is
/// chosen, and afterEnterNewStep, which runs once the drag callbacks are bound.
/// </summary>
public abstract class _ATWCGGGUIWndTutoriallBase<T> : _ATALBasicUIWnd<T> where T : WCGGGUIMonoTutorialWnd
{
	protected string										_m_sAssetPath;
	protected string										_m_sAssetName;

	/// <summary>
	/// The trigger type the current step waits for. NONE means no message listener is registered,
	/// and _clearTutorialTrigger checks for that before it unregisters.
	/// </summary>
	private EWCGTutorialTriggerType 						_m_eListenTutorialTriggerType;
	private Vector2											_m_vDragPos;

	protected WCGGGUIMonoTutorialWndStepObj 				_m_oCurStepObj = null;
	protected int 											_m_iCurStepIndex = -1;

	/// <summary>
	/// Effect lists parsed from the current step on entry. The drag lists are null for steps
	/// without drag info, and the list form of _dealStepStr ignores null.
	/// </summary>
	protected List<WCGTutorialEffectSerializeInfo>			_m_lClickDealFuncInfo;
	protected List<WCGTutorialEffectSerializeInfo>			_m_lStepDealFuncInfo;
	protected List<WCGTutorialEffectSerializeInfo>			_m_lDragEndFuncInfo;
	protected List<WCGTutorialEffectSerializeInfo>			_m_lDragBeginFuncInfo;
	protected List<WCGTutorialEffectSerializeInfo>			_m_lDragFuncInfo;
	protected List<WCGTutorialEffectSerializeInfo>			_m_lDragFailureFuncInfo;

	public _ATWCGGGUIWndTutoriallBase(string _assetPath, string _assetName)
		: base(EALUIWndLayer.TOP)
	{
		_m_sAssetPath = _assetPath;
		_m_sAssetName = _assetName;
		_m_eListenTutorialTriggerType = EWCGTutorialTriggerType.NONE;
	}

	public Vector2 DragPos
	{
		get { return _m_vDragPos; }
	}

	#region implable
	protected override string _monoAssetPath { get { return _m_sAssetPath; } }
	protected override string _monoObjName { get { return _m_sAssetName; } }
	protected override ALResourceCore _resourceCore { get { return WCGGameResCore.instance; } }

	protected override void _onShowWnd()
	{
		_stepCrossFade();
	}
	protected override void _onHideWnd()
	{
		_resetData();
	}

	protected override void _onReset() { }
	protected override void _onDiscard() { }

	/// <summary>
	/// Every step's next-step button and the skip button are bound when window init completes. A
	/// click on any next-step button advances from the current step, whichever step owns the
	/// button, since the clicked object is ignored.
	/// </summary>
	protected override void _onWndInitDone()
	{
		if (wnd == null || wnd.stepList == null)
		{
			return;
		}

		for (int index = 0; index < wnd.stepList.Count; ++ index)
		{
			RectTransform rectBtn = wnd.stepList[index].nextStepBtn;
			if (rectBtn != null)
			{
				rectBtn.gameObject.combineBtnClick(_OnBtnClick);
			}
		}

		wnd.skipBtn.combineBtnClick(_onSkipBtnClick);
	}

	#endregion

	private void _resetData()
	{
		_m_oCurStepObj = null;
		_m_iCurStepIndex = -1;
	}

	/// <summary>
	/// The first argument is read as the trigger type. FAIL replays the current step: index 2 drops
	/// to 1, then _stepCrossFade exits the step, finds it is not the last and re-enters index 2. A
	/// type equal to the one being listened for advances the same way as a next-step click.
	/// </summary>
	protected void _onTutorialTrigger(params object[] _objs)
	{
		EWCGTutorialTriggerType type = (EWCGTutorialTriggerType)_objs[0];
		if (EWCGTutorialTriggerType.FAIL == type)
		{
			_m_iCurStepIndex --;
			_stepCrossFade();
		}
		else if (_m_eListenTutorialTriggerType == type)
		{
			_OnBtnClick(null);
		}
	}

	protected void _clearTutorialTrigger()
	{
		if (EWCGTutorialTriggerType.NONE == _m_eListenTutorialTriggerType)
		{
			return;
		}
		WinMsg.UnregisterMsg(WinMsgType.CONTROL_TUROTIAL_SETP, _onTutorialTrigger);
		_m_eListenTutorialTriggerType = EWCGTutorialTriggerType.NONE;
	}

	/// <summary>
	/// Runs the current step's click effects, re-parsed from its string, then advances. The guard
	/// ignores clicks once the index is past the last step.
	/// </summary>
	private void _OnBtnClick(GameObject _go)
	{
		if (null == wnd
			|| null == wnd.stepList 
			|| wnd.stepList.Count - 1 < _m_iCurStepIndex)
		{
			return;
		}

		_dealStepStr(_m_oCurStepObj.clickDealFunc);
		_stepCrossFade();
	}

	private void _onSkipBtnClick(GameObject _go)
	{
		_tutorialEndDeal();
	}

	/// <summary>
	/// Order matters: the mask and listener are removed while _m_oCurStepObj still names the old
	/// step, because quitting the mask scene is passed that object.
	/// </summary>
	protected virtual void _stepCrossFade()
	{
		if (null == wnd)
		{
			return;
		}

		_discardMovementMask();
		_clearTutorialTrigger();

		if (_m_oCurStepObj != null)
		{
			_ExitCurStep();
			// This is true once the exited step was the last one, for example index 3 of 4 steps;
			// the end handling has already run by then.
			if (_checkEndofTutorial())
			{
                hideWnd();
                return;
            }
		}

        _enterNewStep(true);
        if (wnd.stepList == null || _m_oCurStepObj == null || _m_oCurStepObj.stepDealFunc == null)
        {
            Debug.LogError("can not find StepStr,check Monownd's stepList.");
            return;
        }

		_dealStepStr(_m_lStepDealFuncInfo);
	}

	public void stepCrossFade()
	{
		_stepCrossFade();
	}

	/// <summary>
	/// Moves the index one either way and clamps it only for the lookup, so going back from 0
	/// stores -1 but still selects step 0.
	/// </summary>
	protected void _enterNewStep(bool _next)
	{
		if (null == wnd || null == wnd.stepList)
		{
			return;
		}

		_m_iCurStepIndex = _next ? _m_iCurStepIndex + 1 : _m_iCurStepIndex - 1;

		_m_oCurStepObj = wnd.stepList[Mathf.Clamp(_m_iCurStepIndex, 0, wnd.stepList.Count - 1)];

		if (!beforeEnterNewStep())
		{
			return;
		}

		stepDeal();
	}

	/// <summary>
	/// Prepares the selected step: caches its effect lists, registers for trigger messages when it
	/// has a trigger type, sends a tracking request when its buried point ID is positive, lays out
	/// the movement mask and applies its enable and disable lists. Drag callbacks and
	/// afterEnterNewStep follow only for steps with drag info.
	/// </summary>
	protected void stepDeal()
	{
		if (_m_oCurStepObj == null)
		{
			return;
		}

		_m_lClickDealFuncInfo = WCGTutorialEffectSerializeInfo.readEffectList(_m_oCurStepObj.clickDealFunc);
		_m_lStepDealFuncInfo = WCGTutorialEffectSerializeInfo.readEffectList(_m_oCurStepObj.stepDealFunc);

		if (null != _m_oCurStepObj.dragInfo)
		{
			_m_lDragEndFuncInfo = WCGTutorialEffectSerializeInfo.readEffectList(_m_oCurStepObj.dragInfo.dragEndFunc);
			_m_lDragBeginFuncInfo = WCGTutorialEffectSerializeInfo.readEffectList(_m_oCurStepObj.dragInfo.dragBeginFunc);
			_m_lDragFuncInfo = WCGTutorialEffectSerializeInfo.readEffectList(_m_oCurStepObj.dragInfo.dragFunc);
			_m_lDragFailureFuncInfo = WCGTutorialEffectSerializeInfo.readEffectList(_m_oCurStepObj.dragInfo.dragFailureFunc);
		}
		else
		{
			_m_lDragEndFuncInfo = null;
			_m_lDragBeginFuncInfo = null;
			_m_lDragFuncInfo = null;
			_m_lDragFailureFuncInfo = null;
		}

		_m_eListenTutorialTriggerType = _m_oCurStepObj.triggerType;
		if (EWCGTutorialTriggerType.NONE != _m_oCurStepObj.triggerType)
		{
			WinMsg.RegisterMsg(WinMsgType.CONTROL_TUROTIAL_SETP, _onTutorialTrigger);
		}

		if (_m_oCurStepObj.buriedPointID > 0)
		{
			WCGGSClientListener.instance.sendMesByLog(WCGGSWriter_001_BasicOp.make_004_ReqTutorialDataBuriedPoint(WCGGameResCore.instance.remoteVersionNum, _m_oCurStepObj.buriedPointID));
		}

		_initMovementMask();
		_setGameObjectEnable(_m_oCurStepObj.enableGo,true);
		_setGameObjectEnable(_m_oCurStepObj.disableGo,false);

		if (_m_oCurStepObj.dragInfo == null)
		{
            return;
        }
		
		_m_oCurStepObj.dragInfo.dragGo.combineBeginDrag(OnBeginDarg);
		_m_oCurStepObj.dragInfo.dragGo.combineDrag(OnDarg);
		_m_oCurStepObj.dragInfo.dragGo.combineEndDrag(OnEndDarg);

		afterEnterNewStep();
	}

	private void OnBeginDarg(Vector2 _position)
	{
		_m_vDragPos = _position;
		_dealStepStr(_m_lDragBeginFuncInfo);
	}

	private void OnDarg(Vector2 _position)
	{
		_m_vDragPos = _position;
		_dealStepStr(_m_lDragFuncInfo);
	}

	/// <summary>
	/// Success is judged by testing the screen point against dragEndRect with the full canvas's
	/// world camera. On failure the battle's operation state is also set to NormalStageOp when a
	/// battle stage exists.
	/// </summary>
	private void OnEndDarg(Vector2 _position)
	{
		if(null == _m_oCurStepObj || null == _m_oCurStepObj.dragInfo)
		{
			return;
		}

		_m_vDragPos = _position;
		if (RectTransformUtility.RectangleContainsScreenPoint(_m_oCurStepObj.dragInfo.dragEndRect, _position, WCGSingleton<WCGGame>.instance.mainCamera.fullCanvas.worldCamera))
		{
			// 拖拽成功,调用success func,跳下一步
			_dealStepStr(_m_lDragEndFuncInfo);
			_stepCrossFade();
		}
		else
		{
			//  拖拽失败,调用fail func,回退拖拽对象
			if(null == _m_oCurStepObj || null == _m_oCurStepObj.dragInfo)
			{
				return;
			}
			_m_oCurStepObj.dragInfo.dragGo.setUIPos(Vector2.zero);
			_m_oCurStepObj.dragInfo.dragGo.transform.localScale = go.transform.localScale;
			if(null != _AWCGGStageBattle.instance)
			{
				_AWCGGStageBattle.instance.SetOperationState( new NormalStageOp());
			}
			_dealStepStr(_m_lDragFailureFuncInfo);
		}
	}

	private void _rollStepBack()
	{
		if (null == wnd)
		{
			return;
		}

		if (_m_oCurStepObj != null)
		{
			_ExitCurStep();
		}

		_discardMovementMask();
		_enterNewStep(false);
		if (wnd.stepList == null || _m_oCurStepObj == null || _m_oCurStepObj.stepDealFunc == null)
		{
			Debug.LogError("can not find StepStr,check Monownd's stepList.");
			return;
		}
		_dealStepStr(_m_lStepDealFuncInfo);
	}


	/// <summary>
	/// Exit toggles run before the next step's enable and disable lists, so the new step's lists
	/// win where both name the same object.
	/// </summary>
	protected void _ExitCurStep()
	{
		if(null == _m_oCurStepObj)
		{
			return;
		}
		_setGameObjectEnable(_m_oCurStepObj.exitEnableGo,true);
		_setGameObjectEnable(_m_oCurStepObj.exitDisableGo,false);
	}

	private void _setGameObjectEnable (List<GameObject> _GoList,bool _enable)
	{
		if(null == _GoList)
		{
			return;
		}
		for(int goIndex = 0; goIndex < _GoList.Count; ++ goIndex)
		{
			_GoList[goIndex].setGameObjEnable(_enable);
		}
	}

	/// <summary>
	/// Both overloads time effects at the battle manager's next logic time, or at 0 when no battle
	/// stage exists. The string form parses on every call and does nothing for null or empty text.
	/// </summary>
	protected void _dealStepStr(string _str)
	{
		if (_str == null || _str == string.Empty)
		{
			return;
		}

		long logicTimeMS = _AWCGGStageBattle.instance != null ? _AWCGGStageBattle.instance.BattleMgr._nextLogicTimeMS : 0;
		WCGTutorialEffectDealMgr.instance.dealTutorialEffect(WCGTutorialEffectSerializeInfo.readEffectList(_str), logicTimeMS);
	}

	protected void _dealStepStr(List<WCGTutorialEffectSerializeInfo> _effectInfo)
	{
		if (null == _effectInfo)
		{
			return;
		}

		long logicTimeMS = _AWCGGStageBattle.instance != null ? _AWCGGStageBattle.instance.BattleMgr._nextLogicTimeMS : 0;
		WCGTutorialEffectDealMgr.instance.dealTutorialEffect(_effectInfo, logicTimeMS);
	}

	/// <summary>
	/// Resizes the mask to the rectangle read from moveMaskRectStr with scale one, then shifts it
	/// so its screen position matches that rectangle's centre. For example, a centre of (400,300)
	/// and a resized position of (390,310) add (10,-10) to anchoredPosition.
	/// </summary>
	private void _initMovementMask()
	{
		if (_m_oCurStepObj == null || null == _m_oCurStepObj.MoveMaskRect)
		{
			return;
		}
		if (_m_oCurStepObj.moveMaskRectStr != null && _m_oCurStepObj.moveMaskRectStr.Length > 0)
		{
			var item = _AWCGTutorialNoticeRectDealer.readRectDealer(_m_oCurStepObj.moveMaskRectStr);
			Rect rect;
			if (item != null && item.getRect(out rect) && rect.width > 0 && rect.height > 0)
			{
				Vector2 oldWidth = rect.center;

				_m_oCurStepObj.MoveMaskRect.localScale = Vector3.one;
				_m_oCurStepObj.MoveMaskRect.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, rect.width);
				_m_oCurStepObj.MoveMaskRect.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, rect.height);

				// 因为尺寸更改后本身的giodpos会有改变,所以还要进行修正
				Vector2 fixWidth = _AALMonoMain.instance.swapUIVector(RectTransformUtility.WorldToScreenPoint(WCGSingleton<WCGGame>.instance.mainCamera.fullCanvas.worldCamera, _m_oCurStepObj.MoveMaskRect.position));
				_m_oCurStepObj.MoveMaskRect.anchoredPosition = _m_oCurStepObj.MoveMaskRect.anchoredPosition + (oldWidth - fixWidth);
			}
		}

		if (_m_oCurStepObj.isMoveMaskEnable)
		{
			_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneMovementMask>.instance.enterScene(_m_oCurStepObj);
			// The delegate reads _m_oCurStepObj when it runs, not when it is registered, so it
			// focuses whichever step is current at that moment.
			_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneMovementMask>.instance.regInitDelegate(() => 
            {
				WCGGGUIWndMovementMask.instance.foucsTarget(_m_oCurStepObj.MoveMaskRect);
			});
		}
	}

	protected void _discardMovementMask()
	{
		if (_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneMovementMask>.instance.isEntered)
		{
			_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneMovementMask>.instance.quitScene(_m_oCurStepObj);
		}
	}

    protected abstract bool beforeEnterNewStep();

    protected abstract void afterEnterNewStep();

	protected bool _checkEndofTutorial()
	{
		if (_m_iCurStepIndex < wnd.stepList.Count - 1)
		{
			return false;
		}

		_tutorialEndDeal();
		return true;
	}

	/// <summary>
	/// The skip button also reaches this method. Without a window or end effect text it returns at
	/// once, so from here no listener is cleared and nothing is hidden.
	/// </summary>
	private void _tutorialEndDeal()
	{
		if (wnd == null || wnd.turotialEndFunc == null || wnd.turotialEndFunc == string.Empty)
			return;

		long logicTimeMS = _AWCGGStageBattle.instance != null ? _AWCGGStageBattle.instance.BattleMgr._nextLogicTimeMS : 0;
		WCGTutorialEffectDealMgr.instance.dealTutorialEffect(WCGTutorialEffectSerializeInfo.readEffectList(wnd.turotialEndFunc),logicTimeMS);

		if(null != _AWCGGStageBattle.instance )
		{
			_AWCGGStageBattle.instance.SetOperationState( new NormalStageOp());
		}
		_clearTutorialTrigger();
		_resetData();
		hideWnd();
	}
}

public class WCGGGUIWndTutorial : _ATWCGGGUIWndTutoriallBase<WCGGGUIMonoTutorialWnd>
{
	public WCGGGUIWndTutorial(string _assetPath, string _assetName)
		: base(_assetPath, _assetName)
	{
		// do nothing
	}

	protected override bool beforeEnterNewStep() 
    {
        return true;
    }

    protected override void afterEnterNewStep() 
    {
        // do nothing
    }
}

/// <summary>
/// A tutorial used out of combat. Its advance differs from the base only in how it ends and in
/// running each step's effects from the raw string, parsed each time.
/// </summary>
public class WCGGGUIWndOutCombatTutorial : _ATWCGGGUIWndTutoriallBase<WCGGGUIMonoTutorialWnd>
{
	public WCGGGUIWndOutCombatTutorial(string _assetPath, string _assetName)
		: base(_assetPath, _assetName)
	{
		// do nothing
	}
	protected override void _stepCrossFade()
	{
        if (null == wnd)
        {
            return;
        }

        _discardMovementMask();
        _clearTutorialTrigger();

        if (_m_oCurStepObj != null)
        {
            _ExitCurStep();
            if (_checkEndofTutorial())
            {
                // After the last step the window is discarded and the out-of-combat tutorial scene
                // is quit, instead of the window only being hidden.
                discard();
                _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneOutCombatTutorial>.instance.quitScene();
                return;
            }
        }

        _enterNewStep(true);
        if (wnd.stepList == null || wnd.stepList[_m_iCurStepIndex] == null || wnd.stepList[_m_iCurStepIndex].stepDealFunc == null)
        {
            Debug.LogError("can not find StepStr,check Monownd's stepList.");
            return;
        }

        _dealStepStr(wnd.stepList[_m_iCurStepIndex].stepDealFunc);
	}

    protected override bool beforeEnterNewStep() 
    {
        return true;
    }

    protected override void afterEnterNewStep() 
    {
        // do nothing
    }
}
