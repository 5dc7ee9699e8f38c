/*
 * One recommended-operation item in the battle bar. It shows an operation's icon, name,
 * description, resource costs and progress, and its confirm and cancel buttons call back into the
 * operation info. While shown, it listens to the player's own team for resource count changes and
 * actor list changes. It asks the bar singleton to remove it when resources no longer suffice or
 * its actor is removed. When the actor finishes the operation, it plays a done animation and then
 * invokes OperationCompleteChg, through which the grid removes it. Two object groups, for the
 * in-operation and idle states, are always toggled oppositely.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;

public class WCGGGUIWndBattleRecOperationItem : _ATALBasicUISubWnd<WCGGGUIMonoBattleRecOperationItem>
{
    private WCGGuiWndSprite _m_wItemImage = null;
    private Actor3DRecOpInfo _m_dItemInfo;
    /// <summary>
    /// Set by the grid when the item is first added; cleared on reset and discard.
    /// </summary>
    private Action<WCGGGUIWndBattleRecOperationItem> _m_dOperationCompleteChg;
    /// <summary>
    /// Taken from the battle manager's self team at init; the show and hide handlers subscribe and
    /// unsubscribe on it.
    /// </summary>
    private WCGBattleTeam _m_btTeam;
    private List<WCGGGUIWndCommonBattleResItem> _m_lBattleResList;
    /// <summary>
    /// Scratch reference shared by init and _refreshResCost.
    /// </summary>
    private WCGGGUIWndCommonBattleResItem tempResUIItem;

    private WCGActorLogic _m_aActorLogicTemp;
    public WCGGGUIWndBattleRecOperationItem(WCGGGUIMonoBattleRecOperationItem _wnd)
        : base(_wnd)
    {

    }

    public Actor3DRecOpInfo RecOperationInfo
    {
        get { return _m_dItemInfo; }
    }

    public Action<WCGGGUIWndBattleRecOperationItem> OperationCompleteChg
    {
        get { return _m_dOperationCompleteChg; }
        set { _m_dOperationCompleteChg = value; }
    }
    protected override void _onDiscard()
    {
        if (_m_wItemImage != null)
        {
            _m_wItemImage.discard();
        }
        _m_wItemImage = null;
        _m_dItemInfo = null;
        _m_dOperationCompleteChg = null;

        if (_m_lBattleResList != null)
        {
            _m_lBattleResList.Clear();
        }
        _m_lBattleResList = null;
    }



    /// <summary>
    /// Mirrors _onShowWnd, so a hidden item stops receiving the team's events.
    /// </summary>
    protected override void _onHideWnd()
    {
        if (_m_btTeam != null)
        {
            _m_btTeam.ResourceMgr.onResourceCountChg -= _checkResforItems;
            _m_btTeam._m_dActorListChg -= _actorChangeDelegate;
        }
    }
    protected override void _onReset()
    {
        if (_m_wItemImage != null)
        {
            _m_wItemImage.discardTexture();
        }

        // Dropped so a reset item holds no link to the grid; it is set again only when the grid
        // adds it anew.
        _m_dOperationCompleteChg = null;

        if (_m_lBattleResList != null)
        {
            _m_lBattleResList.Clear();
        }

    }

    protected override void _onShowWnd()
    {
        if (_m_btTeam != null)
        {           
            _m_btTeam.ResourceMgr.onResourceCountChg += _checkResforItems;
            _m_btTeam._m_dActorListChg += _actorChangeDelegate;
        }
    }

    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }

        if (null != wnd.image)
        {
            _m_wItemImage = new WCGGuiWndSprite(wnd.image);
        }

        if (wnd.cancelButton != null)
        {
            ALUGUICommon.combineBtnClick(wnd.cancelButton, _onCancelClick);
        }
        if (wnd.ComfirmButton != null)
        {
            ALUGUICommon.combineBtnClick(wnd.ComfirmButton, _onComfirmClick);
        }
        _m_dOperationCompleteChg = null;
        // Starts with the idle objects hidden; InitItemInfo later shows them through
        // _chgView(false).
        for (int i = 0; i < wnd.onNotOperationingShowList.Count; i++)
        {
            ALUGUICommon.setGameObjDisable(wnd.onNotOperationingShowList[i]);
        }
        _m_lBattleResList = new List<WCGGGUIWndCommonBattleResItem>();
        if (wnd.monoBattleResItemList != null)
        {
            WCGGGUIMonoCommonBattleResItem _monoResItem = null;
            for (int i = 0; i < wnd.monoBattleResItemList.Count; i++)
            {
                _monoResItem = wnd.monoBattleResItemList[i];
                if (_monoResItem == null)
                {
                    continue;
                }
                tempResUIItem = new WCGGGUIWndCommonBattleResItem(_monoResItem);
                _m_lBattleResList.Add(tempResUIItem);
            }
        }
        // The team is read once here, and the show handler subscribes only if it is already set.
        _m_btTeam = _AWCGGStageBattle.instance.BattleMgr.SelfTeam;
    }
    private void _onCancelClick(GameObject _go)
    {
        if (_m_dItemInfo == null)
        {
            return;
        }
        // Returns the view to its idle state before cancelling on the info.
        _chgView(false);
        _m_dItemInfo.cancelOp();
    }
    private void _onComfirmClick(GameObject obj)
    {
        if (_m_dItemInfo == null)
        {
            return;
        }
        _m_dItemInfo.comfirmOp();
        // After confirming, the bar marks this item as in operation and removes the actor's other
        // items.
        WCGGGUIWndBattleRecOperationBar.instance.removeSameActorOperation(this);
    }

    private void SetSliderScale(float _scale)
    {
        if (null == wnd)
        {
            return;
        }

        // Values of 0 or less leave the slider as it is.
        if (_scale > 0)
            ALUGUICommon.setSliderScale(wnd.sldImage, _scale);
    }

    private void _setText(string _introduce, string _desc)
    {
        if (wnd == null)
        {
            return;
        }
        if (wnd.nameText != null)
        {
            ALUGUICommon.setLabelTxt(wnd.nameText, WCGSingleton<WCGTextTranslate>.instance.getLanguage(_introduce));
        }

        if (wnd.desText != null)
        {
            ALUGUICommon.setLabelTxt(wnd.desText, WCGSingleton<WCGTextTranslate>.instance.getLanguage(_desc));
        }

    }

    private void SetImage(WCGGSpriteIndex _image)
    {
        if (_m_wItemImage != null && _image != null)
        {
            _m_wItemImage.setTexture(_image);
        }
    }

    private void SetAnimation(string _trigger)
    {
        if (null == wnd || null == wnd.animator)
        {
            return;
        }
        wnd.animator.SetTrigger(_trigger);
    }

    public void RefreshItemInfo()
    {
        if (_m_dItemInfo == null)
        {
            return;
        }
        // When Complete casts to 0, the value 0 is passed and the slider is not changed; otherwise
        // processRate sets it.
        SetSliderScale((int)_m_dItemInfo.Complete == 0 ? 0 : _m_dItemInfo.processRate());
    }

    /// <summary>
    /// A null info, or a window without its mono, leaves the item unchanged. The info is stored
    /// before the operation check, so an item with no operation still shows its icon but keeps its
    /// old texts and cost entries.
    /// </summary>
    public void InitItemInfo(Actor3DRecOpInfo _actor3dRecOpInfo)
    {
        if (_actor3dRecOpInfo == null || wnd == null)
        {
            return;
        }

        _m_dItemInfo = _actor3dRecOpInfo;
        SetImage(_actor3dRecOpInfo.icon);

        SetSliderScale(0);
        _chgView(false);
        if (_actor3dRecOpInfo.Operation == null)
        {
            return;
        }
        _setText(_actor3dRecOpInfo.operationIntroduce, _actor3dRecOpInfo.operationDesc);
        _refreshResCost(_m_btTeam, _actor3dRecOpInfo.Operation.cost_condition_list);
    }

    /// <summary>
    /// Fills the cost slots in order, one per cost entry, stopping when the slots run out, then
    /// hides the remaining slots. Example: two costs and four slots show slots 0 and 1 and hide 2
    /// and 3; five costs and four slots show all four and drop the fifth.
    /// </summary>
    private void _refreshResCost(WCGBattleTeam _team, List<WCGActorCost> _actorCostList)
    {
        WCGActorCost _actorCost = null;
        int index = 0;
		 for(int i=0;i<_actorCostList.Count;i++){
			if(i>=_m_lBattleResList.Count){
				break;
			}
			_actorCost = _actorCostList[i];
            if (_actorCost == null)
            {
                continue;
            }
            tempResUIItem = _m_lBattleResList[i];
            tempResUIItem.showWnd();
            tempResUIItem.setBattleResItem(_actorCost.cost_resource_type, _actorCost.produce_cost, string.Empty);
            index++;
        }

        
        for (int i = index; i < _m_lBattleResList.Count; i++)
        {
            tempResUIItem = _m_lBattleResList[i];

            if (tempResUIItem == null)
            {
                continue;
            }
            tempResUIItem.hideWnd();
        }
        

    }
    /// <summary>
    /// Reacts only when both the actor's ref id and the operation object match this item. If the
    /// actor's done conditions are not met at _timeline, the item goes back to NOT_BEGIN with the
    /// idle view and stays in the list. Otherwise it is marked COMPLETE, the done trigger is set,
    /// and the completion callback runs after wnd.exitTime through a mono task. The animation
    /// therefore has that long to play before the grid removes the item.
    /// </summary>
    public void operationChgeDelegate(WCGActorLogic _logic, WCGActorOperation _actorOperation, long _timeline)
    {
        if (_logic == null || _actorOperation == null || _m_dItemInfo == null)
        {
            return;
        }
        if (_logic.ActorRef.id == _m_dItemInfo.ActorRefID && _actorOperation == _m_dItemInfo.Operation)
        {
            if (_m_btTeam != null)
            {
                if (!WCGSingleton<WCGSingleConditionDealerMgr>.instance.IsEnable(_m_dItemInfo.Operation.actor_conditon_done_list, _m_btTeam.ActorMgr.getFirstActor(_m_dItemInfo.ActorRefID), null, _timeline))
                {
                    _chgView(false);
                    _m_dItemInfo.Complete = EWCGOperationStateType.NOT_BEGIN;
                    return;
                }
            }
            _m_dItemInfo.Complete = EWCGOperationStateType.COMPLETE;
            SetAnimation("done");
            if (wnd != null)
            {
                ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(delegate()
            {
                _operationCompleted();
            }), wnd.exitTime);
            }
            else
            {
                _operationCompleted();
            }
        }
    }
    /// <summary>
    /// Returns true only for a matching actor and operation whose info's checkEnable passes; on
    /// true, the grid removes the item.
    /// </summary>
    public bool operationCancel(WCGActorLogic _logic, WCGActorOperation _actorOperation)
    {
        if (_logic.ActorRef.id == _m_dItemInfo.ActorRefID && _actorOperation == _m_dItemInfo.Operation)
        {
            _chgView(false);
            return _m_dItemInfo == null ? true : _m_dItemInfo.checkEnable();
        }
        return false;
    }

    private void _operationCompleted()
    {
        if (_m_dOperationCompleteChg != null)
        {
            _m_dOperationCompleteChg(this);
        }
    }
    
    /// <summary>
    /// Runs on every resource count change of the team, whatever the resource type.
    /// </summary>
    private void _checkResforItems(EWCGResouceType _resourceType, EWCGResourceTipType _resourceTipType, float _curValue, float _changeValue)
    {
        if (!isShow)
        {
            return;
        }
        if (_m_dItemInfo == null || _m_dItemInfo.Operation == null)
        {
            return;
        }
        if (_m_btTeam != null)
        {
            if (!_m_btTeam.ResourceMgr.OperationEnough(_m_dItemInfo.Operation.cost_condition_list))
            {
                _m_aActorLogicTemp = _m_btTeam.ActorMgr.getFirstActor(_m_dItemInfo.ActorRefID);
                // The actor is looked up by ActorRefID here; when it is already
                // running this operation temporarily, the item is kept even though resources fall
                // short.
                if(_m_aActorLogicTemp!=null&&_m_aActorLogicTemp.OperationInfo.isTempOpIng&&_m_aActorLogicTemp.OperationInfo.TempOperation.operationId==_m_dItemInfo.Operation.operationId){
                    return;
                }
                // An item already ON_THE_WAY stays even when resources are short.
                if (_m_dItemInfo.Complete != EWCGOperationStateType.ON_THE_WAY)
                {
                    WCGGGUIWndBattleRecOperationBar.instance.removeOperation(_m_dItemInfo);
                }
            }
        }

    }

    /// <summary>
    /// Only REMOVE events matter: an item whose actor ref id matches the removed actor is taken off
    /// the bar.
    /// </summary>
    private void _actorChangeDelegate(WCGActorLogic _logic, EWCGActorChgType _actorChgType)
    {
        if (_logic == null || EWCGActorChgType.REMOVE != _actorChgType)
        {
            return;
        }

        if (_m_dItemInfo == null || _m_dItemInfo.Operation == null)
        {
            return;
        }

        if (_m_dItemInfo.ActorRefID == _logic.ActorRef.id)
        {
            WCGGGUIWndBattleRecOperationBar.instance.removeOperation(_m_dItemInfo);
        }
    }

    /// <summary>
    /// Public entry used by the grid when the same actor confirms this operation.
    /// </summary>
    public void chgView(bool _isOnOepration)
    {
        _chgView(_isOnOepration);
    }
    private void _chgView(bool _isOnOepration)
    {
        if (wnd == null)
        {
            return;
        }
        for (int i = 0; i < wnd.onOperationingShowList.Count; i++)
        {
            ALUGUICommon.setGameObjEnable(wnd.onOperationingShowList[i], _isOnOepration);
        }

        for (int i = 0; i < wnd.onNotOperationingShowList.Count; i++)
        {
            ALUGUICommon.setGameObjEnable(wnd.onNotOperationingShowList[i], !_isOnOepration);
        }
    }
}
