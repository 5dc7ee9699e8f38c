/*
 * Shows the details of the technology item the player has selected: its name, its formatted
 * description, its condition labels and its cost grid filled with the team's current resource
 * amounts. The confirm button runs through actor conditions, team conditions, per-condition checks
 * and resources in order, and it starts the operation on the selected item only when all of them
 * pass. Tick re-checks conditions every frame while the window is shown. It reapplies the
 * grayscale and completed visuals only when the selected item's state changes. switchSelect must
 * run first, because Tick and the button do nothing while no item is selected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GarvaFen;
using UnityEngine;

public class WCGGGUIWndBattleTechnologyOperatorObjInfo : _ATALBasicUISubWnd<WCGGGUIMonoBattleTechnologyOperatorObjInfo>
{

    /// <summary>
    /// Created in _onWndInitDone only when the mono provides a resource grid mono.
    /// </summary>
    public WCGGGUIWndBattleTechnologyResGrid _m_wBattleTechnologyResGrid;

    private WCGActorOperation _m_oCurActorOperation;
    private WCGActorOperation CurActorOperation
    {
        get { return _m_oCurActorOperation; }
    }

    private WCGActorLogic _m_aCurActorLogic;
    private WCGActorLogic CurActorLogic
    {
        get
        {
            return _m_aCurActorLogic;
        }
    }

    private EWCGOperationType _m_eCurItemOperationType;
    private EWCGOperationType CurItemOperationType
    {
        get { return _m_eCurItemOperationType; }
    }
    private long _m_lID;
    private long ID
    {
        get { return _m_lID; }
    }
    private UnityEngine.Color _m_cOrigColor;

    private WCGGGUIWndCommonTechnologyItem _m_wSelectTechonlogyItem;
    /// <summary>
    /// State seen on the previous Tick, so visuals are reapplied only when the item's state
    /// changes.
    /// </summary>
    private EWCGTechnologyItemState _m_eLastTimeState;

    public WCGGGUIWndBattleTechnologyOperatorObjInfo(WCGGGUIMonoBattleTechnologyOperatorObjInfo _wnd)
        : base(_wnd)
    { 
    }

    protected override void _onShowWnd()
    {

    }

    protected override void _onHideWnd()
    {

    }

    protected override void _onReset()
    {
        if (_m_wBattleTechnologyResGrid != null)
        {
            _m_wBattleTechnologyResGrid.resetWnd();
        }
    }

    protected override void _onDiscard()
    {
        if (_m_wBattleTechnologyResGrid != null)
        {
            _m_wBattleTechnologyResGrid.resetWnd();
        }
        _m_wBattleTechnologyResGrid = null;
    }

    protected override void _onWndInitDone()
    {
        if (wnd == null)
        {
            return;
        }

        if (wnd.technologyResGridMono != null)
        {
            _m_wBattleTechnologyResGrid = new WCGGGUIWndBattleTechnologyResGrid(wnd.technologyResGridMono);
        }

        // Binds the confirm button to _onComfirmBtnClick once, during initialisation.
        ALUGUICommon.combineBtnClick(wnd.btn_confirm, _onComfirmBtnClick);
    }

    // 切换选择的时候，存储选择的技能item，并且初始化其他部分的显示
    public void switchSelect(WCGGGUIWndCommonTechnologyItem _item)
    {
        if (_item == null || wnd == null)
        {
            return;
        }

        _m_wSelectTechonlogyItem = _item;

        _m_oCurActorOperation = _item.Operation;
        _m_lID = _item.ActorRefID;

        // Looks up the first of the own team's actors with the item's ref id; it may be null, and
        // then the actor-bound checks in the button handler and Tick are skipped.
        _m_aCurActorLogic = _AWCGGStageBattle.instance.BattleMgr.SelfTeam.ActorMgr.getFirstActor(_m_lID);

        _m_eCurItemOperationType = _item.OperationType;

        // NONE differs from most item states, so the next Tick treats the state as changed and
        // reapplies the gray and completed visuals for the new selection.
        _m_eLastTimeState = EWCGTechnologyItemState.NONE;


        ALUGUICommon.setLabelTxt(wnd.curOperationName, WCGSingleton<WCGTextTranslate>.instance.getLanguage(CurActorOperation.operation_introduce));

        string formatTxt = string.Empty;

        // string.Format throws a FormatException when the text asks for more arguments than
        // desc_args holds. For example, "{0} and {1}" with one argument fails here, and the
        // untranslated-format text is shown as is.
        try
        {
            formatTxt = string.Format(WCGSingleton<WCGTextTranslate>.instance.getLanguage(CurActorOperation.operation_desc), CurActorOperation.desc_args.ToArray());
        }
        catch (Exception e)
        {
            Debug.LogError("参数错误！\t\t" + e.ToString());
            formatTxt = WCGSingleton<WCGTextTranslate>.instance.getLanguage(CurActorOperation.operation_desc);
        }

        ALUGUICommon.setLabelTxt(wnd.operationDescribe, formatTxt);

        _m_wBattleTechnologyResGrid.initAllResItem(_item.OperationCostList);

        // Clears every label first, so labels left over from a previous selection with more
        // conditions do not remain.
        for (int i = 0; i < wnd.conditionTextInfoList.Count; i++)
        {
            wnd.conditionTextInfoList[i].conditionText.text = string.Empty;
        }
        for (int c = 0; c < CurActorOperation.actor_condition_des_list.Count; c++)
        {
            wnd.conditionTextInfoList[c].conditionText.text = WCGSingleton<WCGTextTranslate>.instance.getLanguage(CurActorOperation.actor_condition_des_list[c]);
        }


        WCGActorResourceMgr resourceMgr = _AWCGGStageBattle.instance.BattleMgr.SelfTeam.ResourceMgr;
        
        if (resourceMgr == null)
        {
            return;
        }

        // Entry a holds the resource value for (EWCGResouceType)a, with one entry per name of that
        // enum; the resource items read this list when refreshing.
        List<float> list = new List<float>();
        for (int a = 0; a < Enum.GetNames(Type.GetType("EWCGResouceType")).Length; a++)
        {
            list.Add(resourceMgr.GetValue((EWCGResouceType)a));
        }

        if (_m_wBattleTechnologyResGrid != null)
        {
            _m_wBattleTechnologyResGrid.refreshAllResItem(list);
        }

        // The completed visuals are set from the item's state at the time of selection; afterwards
        // Tick only switches them on.
        if (_item.CurItemState == EWCGTechnologyItemState.OPERATION_COMPLETED)
        {
            _setOperationCompleted(true);
        }
        else
        {
            _setOperationCompleted(false);
        }
        
    }

    /// <summary>
    /// The two object lists are always toggled opposite to each other, so completed and not
    /// completed visuals never show together.
    /// </summary>
    private void _setOperationCompleted(bool _bool)
    {
        if (wnd == null)
        {
            return;
        }

        for (int a = 0; a < wnd.operationCompleteShowGoList.Count; a++ )
        {
            ALUGUICommon.setGameObjEnable(wnd.operationCompleteShowGoList[a], _bool);
        }
        for (int a = 0; a < wnd.operationCompleteHideGoList.Count; a++)
        {
            ALUGUICommon.setGameObjEnable(wnd.operationCompleteHideGoList[a], !_bool);
        }
    }

    private void _onComfirmBtnClick(GameObject go)
    {
        if (_m_wSelectTechonlogyItem == null)
        {
            return;
        }
        // An item that is already in progress cannot be confirmed again.
        if (_m_wSelectTechonlogyItem.CurItemState == EWCGTechnologyItemState.INPROGRESS)
        {
            return;
        }

        // These two checks need an actor. The first uses the display condition list, and the
        // second uses the team-shared condition and shows a repeated-operation notice when it
        // fails.
        if (CurActorLogic!=null)
        {
            if (!WCGSingleton<WCGSingleConditionDealerMgr>.instance.IsEnable(CurActorOperation.actor_condition_list_show,CurActorLogic,null,0))
            {
                _AWCGGStageBattle.instance.noticeTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*OPERATION_CONDITION_NOT_ENOUGH"));
                return;
            }

            if (!WCGSingleton<WCGTeamConditionDealerMgr>.instance.IsEnable(
                    CurActorOperation.share_team_show_condition, _AWCGGStageBattle.instance.BattleMgr.SelfTeam,0))
            {
                _AWCGGStageBattle.instance.noticeTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*REPETITIVEOPERATION"));
                return;
            }
            
        }

        // With no actor, _checkSingleCondition returns true, so only the resource check below can
        // block the confirm.
        if (!_checkSingleCondition(CurActorOperation.actor_condition_list, CurActorLogic))
        {
            _AWCGGStageBattle.instance.noticeTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage(CurActorOperation.unmet_tip));
            return;
        }
        // Reports which resource is short; this is reached only after the conditions above have
        // passed.
        if (!_AWCGGStageBattle.instance.BattleMgr.SelfTeam.ResourceMgr.OperationEnough(CurActorOperation.cost_condition_list)
            && _checkSingleCondition(CurActorOperation.actor_condition_list, CurActorLogic))
        {
            _AWCGGStageBattle.instance.noticeResNotEnough(_AWCGGStageBattle.instance.BattleMgr.SelfTeam.ResourceMgr.notEnoughResouceType(CurActorOperation.cost_condition_list));
            return;
        }

        // The operation starts only after every check above has passed.
        _m_wSelectTechonlogyItem.comfirmOperation();
    }

    private bool _checkSingleCondition(List<WCGSingleConditionGroupObj> _list, WCGActorLogic _logic)
    {
        // With no actor there is nothing to test against, so conditions count as met.
        if (_logic == null)
        {
            return true;
        }

        if (_logic == null || wnd == null || wnd.conditionTextInfoList == null)
        {
            return false;
        }

        bool bEnableOp = true;
        // Walks label slots rather than conditions, so it does not stop at the first failure and
        // every label is animated. Example: 3 labels and 2 conditions where the second fails, so
        // label 3 is cleared, label 2 gets "unenble", label 1 gets "enble", and the result is
        // false.
        for (int i = 0; i < wnd.conditionTextInfoList.Count; i++)
        {
            // Slots with no matching condition are emptied.
            if (i > _list.Count-1)
            {
                if (wnd.conditionTextInfoList[i] == null)
                {
                    continue;
                }
                if (wnd.conditionTextInfoList[i].conditionText != null)
                {
                    wnd.conditionTextInfoList[i].conditionText.text = string.Empty;
                }
                 
            }
            else if (!WCGSingleton<WCGSingleConditionDealerMgr>.instance.IsEnable(
                _list[i], _logic, null, 0))
            {
                if (wnd.conditionTextInfoList[i] == null)
                {
                    continue;
                }
                if (wnd.conditionTextInfoList[i].animator != null && wnd.conditionTextInfoList[i].animator.isActiveAndEnabled == true)
                {
                    wnd.conditionTextInfoList[i].animator.SetTrigger("unenble");
                }
                bEnableOp = false;
            }
            else
            {
                if (wnd.conditionTextInfoList[i].animator != null && wnd.conditionTextInfoList[i].animator.isActiveAndEnabled == true)
                {
                    wnd.conditionTextInfoList[i].animator.SetTrigger("enble");
                }
            }
        }

        return bEnableOp;
    }

    public void Tick()
    {
        if (isShow == false)
        {
            return;
        }

        if (_m_wSelectTechonlogyItem == null)
        {
            return;
        }
        // Runs every shown frame, so the condition labels animate as conditions change, even when
        // the item's state does not.
        if (CurActorLogic != null)
        {
            _checkSingleCondition(CurActorOperation.actor_condition_list, CurActorLogic);
        }

        // Everything below runs only when the selected item's state differs from the last one
        // seen.
        if(_m_eLastTimeState == _m_wSelectTechonlogyItem.CurItemState)
        {
            return;
        }
        _m_eLastTimeState = _m_wSelectTechonlogyItem.CurItemState;


        // Gray images only for NOT_OPERABLE; every other state removes the gray.
        if(_m_eLastTimeState == EWCGTechnologyItemState.NOT_OPERABLE)
        {
            for (int i = 0; i < wnd.grayImgList.Count; i++)
            {
                WCGGameCommonInfo.grayImage(wnd.grayImgList[i]);
            }
        }
        else
        {
            for (int i = 0; i < wnd.grayImgList.Count; i++)
            {
                WCGGameCommonInfo.disgrayImage(wnd.grayImgList[i]);
            }
           
        }
        // Only entering OPERATION_COMPLETED changes the completed visuals here.
        if (_m_eLastTimeState == EWCGTechnologyItemState.OPERATION_COMPLETED)
        {
            _setOperationCompleted(true);
        }
    }

}
