/*
 * Drives one entry of a battle technology tree. It shows an operation's name, icon and resource
 * costs, and keeps the entry's state (not operable, pending, in progress, completed) in step with
 * an Animator integer named state. _onWndInitDone builds the sub windows and subscribes to the own
 * team's actor list changes and to the tree's cancel event, and _onDiscard removes both handlers.
 * initItem must come after _onWndInitDone, because it fills the resource grid created there.
 * Callers then drive state through the check, refresh, progress and completion methods, while
 * comfirmOperation either runs a NORMAL operation on a resolved actor or hands building placement
 * to the battle bar.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using GarvaFen;

public class WCGGGUIWndCommonTechnologyItem : _ATALBasicUISubWnd<WCGGGUIMonoCommonTechnologyItem>
{
	private WCGGuiWndSprite					    _m_wIconSubWnd;
	/// <summary>
	/// Logical state of the item. It is set on every transition, even when no Animator is present.
	/// </summary>
	private EWCGTechnologyItemState			    _m_eCurItemState;
    /// <summary>
    /// Last state pushed into the Animator. _setAnimatorInt compares against it to skip repeated
    /// SetInteger calls.
    /// </summary>
    private EWCGTechnologyItemState             _m_eCurAnimatorState;
	private long								_m_lActorRefID;
    /// <summary>
    /// Chooses which actor a NORMAL operation is tied to. ACTOR items use the level 1
    /// condition_actor of the ref, and BUILDING items use the ref itself.
    /// </summary>
    private EWCGTechnologyItemInitType          _m_eItemInitType;
    private EWCGOperationType                   _m_eOperationType;
    private WCGActorOperation                   _m_aOperation;
    /// <summary>
    /// Costs shown in the grid. They are either passed to initItem or taken from the operation's
    /// cost_condition_list.
    /// </summary>
    private List<WCGActorCost>                  _m_lOperationCostList;
    private WCGGGUIWndBattleTechnologyResGrid   _m_wTechnologyResGrid;
    
    public WCGGGUIWndCommonTechnologyItem(WCGGGUIMonoCommonTechnologyItem _wnd) : base(_wnd)
	{
	}

    public long ActorRefID
    {
        get
        {
            return _m_lActorRefID;
        }
    }

    public WCGGGUIWndBattleTechnologyResGrid TechnologyResGrid
    {
        get
        {
            return _m_wTechnologyResGrid;
        }
    }

    public WCGActorOperation Operation
    {
        get
        {
            return _m_aOperation;
        }
    }

    public EWCGTechnologyItemState CurItemState
    {
        get
        {
            return _m_eCurItemState;
        }
    }

    public EWCGOperationType OperationType
    {
        get
        {
            return _m_eOperationType;
        }
    }

    public List<WCGActorCost> OperationCostList
    {
        get
        {
            return _m_lOperationCostList;
        }
    }

    protected override void _onShowWnd()
    {
        // Reads the own team's current amount of each resource type and refreshes the grid with
        // them each time the item is shown.
        WCGActorResourceMgr resourceMgr = _AWCGGStageBattle.instance.BattleMgr.SelfTeam.ResourceMgr;

        if (resourceMgr == null)
        {
            return;
        }

        List<float> resValueList = new List<float>();

        // The loop index is cast straight to EWCGResouceType, so list position i holds the value
        // for enum value i. This relies on the enum values running from 0 without gaps.
        for (int i = 0; i < Enum.GetNames(Type.GetType("EWCGResouceType")).Length; ++i)
        {
            resValueList.Add(resourceMgr.GetValue((EWCGResouceType)i));
        }

        if (_m_wTechnologyResGrid != null)
        {
            _m_wTechnologyResGrid.refreshAllResItem(resValueList);
        }
    }

    protected override void _onHideWnd()
    {
    }

    /// <summary>
    /// Releases the icon texture and resets the grid, but keeps both event subscriptions, which
    /// only _onDiscard removes.
    /// </summary>
    protected override void _onReset()
    {
        if (_m_wIconSubWnd != null)
        {
            _m_wIconSubWnd.discardTexture();
        }

        if (_m_wTechnologyResGrid != null)
        {
            _m_wTechnologyResGrid.resetWnd();
        }
    }

    protected override void _onDiscard()
    {
        if (_m_wIconSubWnd != null)
        {
            _m_wIconSubWnd.discard();
        }

        _m_wIconSubWnd = null;

        if (_m_wTechnologyResGrid != null)
        {
            _m_wTechnologyResGrid.resetWnd();
        }
        _m_wTechnologyResGrid = null;
        _m_lOperationCostList = null;

        // The actor list handler is removed only while the battle stage instance still exists.
        if (_AWCGGStageBattle.instance != null)
        {
            _AWCGGStageBattle.instance.BattleMgr.SelfTeam._m_dActorListChg -= _actorChangeDelegate;
        }

        WCGGGUIWndBattleTechnologyTrees.instance.OperationCancelAction -= _operationCancel;
    }

    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }

        if (wnd.technologyResGridMono != null)
        {
            _m_wTechnologyResGrid = new WCGGGUIWndBattleTechnologyResGrid(wnd.technologyResGridMono);
        }

        if (wnd.selectBtn != null)
        {
            ALUGUICommon.combineBtnClick(wnd.selectBtn, _setSelect);
        }

        if (null != wnd.head)
        {
            _m_wIconSubWnd = new WCGGuiWndSprite(wnd.head);
        }

        // Both states start at NONE, so the first real transition always passes the equality check
        // in _setAnimatorInt.
        _m_eCurItemState = EWCGTechnologyItemState.NONE;
        _m_eCurAnimatorState = EWCGTechnologyItemState.NONE;

        // Needs the battle stage instance at init time. _onDiscard removes this handler again.
        _AWCGGStageBattle.instance.BattleMgr.SelfTeam._m_dActorListChg += _actorChangeDelegate;

        if (wnd.progressSlider != null)
        {
            ALUGUICommon.setButtonDisable(wnd.progressSlider);
        }

        // An empty list is created here so the field is not null before initItem replaces it.
        _m_lOperationCostList = new List<WCGActorCost>();

        WCGGGUIWndBattleTechnologyTrees trees = WCGGGUIWndBattleTechnologyTrees.instance;
        trees.OperationCancelAction += _operationCancel;
    }

	/// <summary>
	/// Overload taking an explicit cost list to show, instead of the operation's own.
	/// </summary>
	public void			initItem(WCGActorOperation _operation, long _actorRefID, List<WCGActorCost> _costList, EWCGTechnologyItemInitType _initType)
	{
        if(wnd == null || _operation == null)
        {
            return;
        }

        _m_eItemInitType = _initType;
        _m_lActorRefID = _actorRefID;
		_m_aOperation = _operation;
        _m_eOperationType = _m_aOperation.operation_type;

        if (wnd.NameText != null)
        {  
            ALUGUICommon.setLabelTxt(wnd.NameText, WCGSingleton<WCGTextTranslate>.instance.getLanguage(_m_aOperation.operation_introduce));
        }

        if (_m_wIconSubWnd != null)
        {            
            if (_m_aOperation.icon == null)
            {
                _m_wIconSubWnd.hideWnd();
            }
            else
            {
                _m_wIconSubWnd.showWnd();
                _m_wIconSubWnd.setTexture(_m_aOperation.icon);
            }
        }
        showWnd();

        // The caller's list is stored as given and drives the grid, while checkConditionAndRes
        // still tests affordability against the operation's cost_condition_list.
        _m_lOperationCostList = _costList;
        _m_wTechnologyResGrid.initAllResItem(_m_lOperationCostList);
	}

    /// <summary>
    /// Overload that shows the operation's own cost_condition_list in the grid.
    /// </summary>
    public void initItem(WCGActorOperation _operation, long _actorRefID, EWCGTechnologyItemInitType _initType)
    {
        if (wnd == null || _operation == null)
        {
            return;
        }

        _m_eItemInitType = _initType;
        _m_aOperation = _operation;
        _m_lActorRefID = _actorRefID;
        _m_eOperationType = _m_aOperation.operation_type;

        if (wnd.NameText != null)
        {
            ALUGUICommon.setLabelTxt(wnd.NameText, WCGSingleton<WCGTextTranslate>.instance.getLanguage(_m_aOperation.operation_introduce));
        }

        if (_m_wIconSubWnd != null)
        {
            if (_m_aOperation.icon == null)
            {
                _m_wIconSubWnd.hideWnd();
            }
            else
            {
                _m_wIconSubWnd.showWnd();
                _m_wIconSubWnd.setTexture(_m_aOperation.icon);
            }
        }
        showWnd();

        _m_lOperationCostList = _m_aOperation.cost_condition_list;
        _m_wTechnologyResGrid.initAllResItem(_m_lOperationCostList);
    }

    // 确认操作
    public void         comfirmOperation()
    {
        // Non-NORMAL operation types are handed to the battle bar with the ref id, so no actor
        // lookup happens for them.
        if (_m_eOperationType == EWCGOperationType.NORMAL)
        {
            WCGActorLogic show_actor = null;

            // For ACTOR items the operation runs on the first own actor of this ref's
            // condition_actor; for BUILDING items on the first actor of this ref itself.
            if (_m_eItemInitType == EWCGTechnologyItemInitType.ACTOR)
            {
                if (_AWCGGStageBattle.instance.BattleMgr.SelfTeam.ActorMgr.getFirstActor(_m_lActorRefID) != null)
                {
                    show_actor = _AWCGGStageBattle.instance.BattleMgr.SelfTeam.ActorMgr.getFirstActor(_AWCGGStageBattle.instance.BattleMgr.SelfTeam.ActorMgr.getFirstActor(_m_lActorRefID).ActorLevel.condition_actor.Id);
                }
            }
            else if (_m_eItemInitType == EWCGTechnologyItemInitType.BUILDING)
            {
                show_actor = _AWCGGStageBattle.instance.BattleMgr.SelfTeam.ActorMgr.getFirstActor(_m_lActorRefID);
            }
            else
            {
                show_actor = null;
            }

            if (show_actor == null)
            {
                // With no actor to run on, a notice is shown and the method returns early, so the
                // tree window stays open.
                _AWCGGStageBattle.instance.noticeTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*LACKPRODUCTIONBUILDING"));
                return;
            }

            // Both the actor show conditions and the team show conditions must pass. A failure
            // returns without a notice and leaves the tree open.
            if (!WCGSingleton<WCGSingleConditionDealerMgr>.instance.IsEnable(_m_aOperation.actor_condition_list_show, show_actor, null, 0L))
            {
                return;
            }

            if (!WCGSingleton<WCGTeamConditionDealerMgr>.instance.IsEnable(_m_aOperation.share_team_show_condition, _AWCGGStageBattle.instance.BattleMgr.SelfTeam, 0L))
            {
                return;
            }

            WCGSingleton<WCGBattleInteract>.instance.ConfimActorOperation(show_actor, _m_aOperation);
        }
        else
        {
            WCGGGUIWndBattleBar.instance.setSelectBuilding(_m_lActorRefID, _m_eOperationType);
        }

        // Reached only after a NORMAL operation was confirmed or a non-NORMAL one was handed off.
        WCGGGUIWndBattleTechnologyTrees.instance.hideWnd();
    }

    public void         checkConditionAndRes()
    {
        // Completed and in-progress items are not re-evaluated, so a drop in resources cannot
        // demote them.
        if (_m_eCurItemState == EWCGTechnologyItemState.OPERATION_COMPLETED || _m_eCurItemState == EWCGTechnologyItemState.INPROGRESS)
        {
            return;
        }

        // Lacking resources, or failing the actor conditions (joined with AND) on the first own
        // actor of this ref, makes the item not operable. Otherwise it becomes pending.
        if (!_AWCGGStageBattle.instance.BattleMgr.SelfTeam.ResourceMgr.OperationEnough(_m_aOperation.cost_condition_list) ||
            !WCGSingleton<WCGSingleConditionDealerMgr>.instance.IsEnable(_m_aOperation.actor_condition_list, _AWCGGStageBattle.instance.BattleMgr.SelfTeam.ActorMgr.getFirstActor(_m_lActorRefID), EWCGJudgeChar.AND, null, 0L))
        {
            setUnOperation();
            return;
        }

        PendingOperation();
    }

    public void         checkHeadItemConditionAndRes()
    {
        if (_m_eCurItemState == EWCGTechnologyItemState.OPERATION_COMPLETED || _m_eCurItemState == EWCGTechnologyItemState.INPROGRESS)
        {
            return;
        }
        
        // Head items need the costs plus a main city level of at least the ref's
        // recommend_condition. For example, with recommend_condition 3 and mainCityLvl 2, the item
        // is not operable even when affordable.
        if (_AWCGGStageBattle.instance.BattleMgr.SelfTeam.ResourceMgr.OperationEnough(_m_aOperation.cost_condition_list) && 
            _AWCGGStageBattle.instance.BattleMgr.SelfTeam.mainCityLvl >= WCGSingleton<WCGRefCoreMgr>.instance.actorMap.getRef(_m_lActorRefID).recommend_condition)
        {
            PendingOperation();
            return;
        }

        setUnOperation();
    }

    // operation cancel event, reset status
    private void        _operationCancel(WCGActorLogic _logic, WCGActorOperation _actorOperation)
    {
        if (_logic == null || _actorOperation == null)
        {
            return;
        }

        // Resolves which actor ref the operation belongs to, using the same rules as
        // onActorOperationComplete, so cancel and completion match the same actor.
        long show_building_or_role = 0L;

        if (_m_eOperationType != EWCGOperationType.NORMAL)
        {
            show_building_or_role = WCGSingleton<WCGRefCoreMgr>.instance.actorMap.getRef(_m_lActorRefID).GetLevelInfo(1).premise_building.Id;
        }
        else if (_m_eItemInitType == EWCGTechnologyItemInitType.ACTOR)
        {
            show_building_or_role = WCGSingleton<WCGRefCoreMgr>.instance.actorMap.getRef(_m_lActorRefID).GetLevelInfo(1).condition_actor.Id;
        }
        else
        {
            show_building_or_role = _m_lActorRefID;
        }

        // The operation is matched by reference. A cancel for another item's operation on the same
        // actor is ignored.
        if (_logic.ActorRef.id == show_building_or_role && _actorOperation == _m_aOperation)
        {
            PendingOperation();
        }
    }

    private bool        _checkOperationCompleteState()
    {
        // Building-type operations count as complete as soon as any own actor of this ref exists.
        if (_m_eOperationType == EWCGOperationType.BUILDING || _m_eOperationType == EWCGOperationType.HEROBUILDING)
        {
            return (_AWCGGStageBattle.instance.BattleMgr.SelfTeam.ActorMgr.getFirstActor(ActorRefID) != null);
        }

        long show_building_or_role = 0L;

        WCGActorRefObj actorRef = WCGSingleton<WCGRefCoreMgr>.instance.actorMap.getRef(_m_lActorRefID);

        // Without a level 1 condition_actor on the ref, a NORMAL operation is never treated as
        // complete.
        if (actorRef == null || actorRef.GetLevelInfo(1) == null || actorRef.GetLevelInfo(1).condition_actor == null)
        {
            return false;
        }

        // could be building and could be head
        if (_AWCGGStageBattle.instance.BattleMgr.SelfTeam.ActorMgr.getFirstActor(
            actorRef.GetLevelInfo(1).condition_actor.Id) == null)
        {
            // If the team owns no actor of the condition_actor ref, the done conditions are
            // checked against this ref's own first actor instead.
            show_building_or_role = _m_lActorRefID;
        }
        else
        {
            show_building_or_role = WCGSingleton<WCGRefCoreMgr>.instance.actorMap.getRef(_m_lActorRefID).
                GetLevelInfo(1).condition_actor.Id;
        }
                                
        return WCGSingleton<WCGSingleConditionDealerMgr>.instance.IsEnable(_m_aOperation.actor_conditon_done_list,
            _AWCGGStageBattle.instance.BattleMgr.SelfTeam.ActorMgr.getFirstActor(show_building_or_role), null, 0L);
    }

    public void     refreshItem()
    {
        // Completion takes priority over the stored state. Otherwise the current state is
        // re-applied, and NONE or an unconfirmed OPERATION_COMPLETED leaves everything as is.
        bool check_complete_state = this._checkOperationCompleteState();
        if(check_complete_state)
        {
            OperationCompleted();

            return;
        }

        if(_m_eCurItemState == EWCGTechnologyItemState.PENDING_OPERATION)
        {
            PendingOperation();
        }
        else if (_m_eCurItemState == EWCGTechnologyItemState.INPROGRESS)
        {
            _inProgress();
        }
        else if (_m_eCurItemState == EWCGTechnologyItemState.NOT_OPERABLE)
        {
            setUnOperation();
        }
    }

    private void            _actorChangeDelegate(WCGActorLogic _logic, EWCGActorChgType _actorChgType)
    {
        if (_logic == null)
        {
            return;
        }

        // Only a removal of an own actor of this ref reacts, and it puts the item back to pending.
        if(_logic.ActorRef.id == _m_lActorRefID &&
            _actorChgType == EWCGActorChgType.REMOVE)
        {
            PendingOperation();
        }
    }

    public void     onActorOperationComplete(WCGActorLogic _logic, WCGActorOperation _operation)
    {
        if (_logic == null || _operation == null)
        {
            return;
        }

        long show_building_or_role = 0L;

        // NORMAL items whose init type is neither ACTOR nor BUILDING leave show_building_or_role
        // at 0.
        if (_m_eOperationType == EWCGOperationType.NORMAL)
        {
            if (_m_eItemInitType == EWCGTechnologyItemInitType.ACTOR)
            {
                show_building_or_role = WCGSingleton<WCGRefCoreMgr>.instance.actorMap.getRef(_m_lActorRefID).GetLevelInfo(1).condition_actor.Id;
            }
            else if (_m_eItemInitType == EWCGTechnologyItemInitType.BUILDING)
            {
                show_building_or_role = _m_lActorRefID;
            }
        }
        else
        {
            show_building_or_role = WCGSingleton<WCGRefCoreMgr>.instance.actorMap.getRef(_m_lActorRefID).GetLevelInfo(1).premise_building.Id;
        }

        if (_logic.ActorRef.id == show_building_or_role && _operation == _m_aOperation)
        {
            // OperationCompleted rechecks the game state and may fall back to pending.
            OperationCompleted();
        }
    }

    private void _setSelect(GameObject _go)
    {
        // Shows this item's selection markers, then informs the tree of the new selection.
        setSelectShowList(true);
        WCGGGUIWndBattleTechnologyTrees.instance.changeTechnologyItemSelect(this);
    }

    public void beLastHide()
    {
        if (wnd == null || wnd.beLastHideList == null)
        {
            return;
        }

        // Disables each object listed in beLastHideList.
        for (int i = 0; i < wnd.beLastHideList.Count; ++i)
        {
            ALUGUICommon.setGameObjDisable(wnd.beLastHideList[i]);
        }
    }

    public void disSelect()
    {
        setSelectShowList(false);
    }

    /// <summary>
    /// true enables each object in selectShowList and disables each one in selectHideList, and
    /// false does the reverse.
    /// </summary>
    public void setSelectShowList(bool _shoulHide)
    {
        if (wnd == null)
        {
            return;
        }

        if (wnd.selectShowList != null)
        {
            for (int i = 0; i < wnd.selectShowList.Count; ++i)
            {
                ALUGUICommon.setGameObjEnable(wnd.selectShowList[i], _shoulHide);
            }
        }

        if (wnd.selectHideList != null)
        {
            for (int i = 0; i < wnd.selectHideList.Count; ++i)
            {
                ALUGUICommon.setGameObjEnable(wnd.selectHideList[i], !_shoulHide);
            }
        }
    }

    public void checkOperationProgress(float _sliderValue)
    {
        if (_m_eCurItemState == EWCGTechnologyItemState.OPERATION_COMPLETED)
        {
            return;
        }

        // For example, 0 hides the slider, 0.5 shows it at half scale and sets INPROGRESS, and
        // 0.995 asks for completion.
        if (_sliderValue <= 0)
        {
            ALUGUICommon.setGameObjEnable(wnd.progressSlider, false);
        }
        else if (_sliderValue >= 0.99f)
        {
            OperationCompleted();
        }
        else
        {
            ALUGUICommon.setGameObjEnable(wnd.progressSlider, true);
            ALUGUICommon.setSliderScale(wnd.progressSlider, _sliderValue);
            _inProgress();
        }
    }

    public void setUnOperation()
    {
        // Animator values are 1 pending, 2 not operable, 3 in progress and 4 completed.
        _setAnimatorInt("state", 2, EWCGTechnologyItemState.NOT_OPERABLE);
    }

    public void _inProgress()
    {
        _setAnimatorInt("state", 3, EWCGTechnologyItemState.INPROGRESS);
    }

    public void PendingOperation()
    {
        _setAnimatorInt("state", 1, EWCGTechnologyItemState.PENDING_OPERATION);
    }

    public void OperationCompleted()
    {
        // A completion request is honoured only if the game state confirms it. Otherwise the item
        // drops back to pending.
        if (!_checkOperationCompleteState())
        {
            PendingOperation();

            return;
        }
            
        _setAnimatorInt("state", 4, EWCGTechnologyItemState.OPERATION_COMPLETED);
    }

    private void _setAnimatorInt(string _intgerType, int _value, EWCGTechnologyItemState _state)
    {
        // The logical state is updated before any early return, so state checks work even without
        // an Animator.
        _m_eCurItemState = _state;

        if (wnd == null || wnd.animator == null)
        {
            return;
        }

        if (_m_eCurAnimatorState == _state)
        {
            return;
        }

        if (_state == EWCGTechnologyItemState.OPERATION_COMPLETED)
        {
            // Entering the completed state also hides the progress slider.
            ALUGUICommon.setGameObjEnable(wnd.progressSlider, false);
        }

        // While the Animator is inactive, the Animator state is left unchanged, so a later call
        // with the same state retries the SetInteger.
        if (wnd.animator.isActiveAndEnabled)
        {
            _m_eCurAnimatorState = _state;
            wnd.animator.SetInteger(_intgerType, _value);
        }
    }
}
