/*
 * Window on the addition layer that shows one slot-swap session between two room members.
 * refreshWnd opens it when a session starts: the requester gets a cancel-only view, and anyone
 * else gets agree and refuse. viewExchangeEnd shows success only for AGREE and failure for every
 * other close reason, and a scheduled task then hides the window after the prefab's
 * closeEndViewTimeOut. Each button sends its 008 reply through the protocol manager and hides the
 * window at once, and every hide quits the switch-position addition scene. The two member items
 * are built in _onWndInitDone and follow the window through show, reset and discard.
 */
using GarvaFen;

/// <summary>
/// 自定义对局-切换位置界面
/// </summary>
public class WCGGGUIWndCustomBattleSwitchPos : _ATALBasicUIWnd<WCGGGUIMonoCustomBattleSwitchPos>
{
    public WCGGGUIWndCustomBattleSwitchPos()
	:base(EALUIWndLayer.ADDITION)
	{
	}
	/// <summary>
	/// Returns the shared window. The field initializer already creates it, so the null check
	/// builds a new one only if the field becomes null again.
	/// </summary>
	public static WCGGGUIWndCustomBattleSwitchPos instance
	{
		get
		{
			if(null == _g_instance)
			{
				_g_instance = new WCGGGUIWndCustomBattleSwitchPos();
			}
			return _g_instance;
		}
	}
    
	private static WCGGGUIWndCustomBattleSwitchPos _g_instance = new WCGGGUIWndCustomBattleSwitchPos();

    protected override string _monoAssetPath
    {
        get { return WCGGGUIMonoCustomBattleSwitchPos.assetPath; }
    }
    protected override string _monoObjName
    {
        get { return WCGGGUIMonoCustomBattleSwitchPos.objName; }
    }
    protected override ALResourceCore _resourceCore
    {
        get { return WCGGameResCore.instance; }
    }

    /// <summary>
    /// Member A always shows the swap's source uid and member B its target, in both refreshWnd and
    /// viewExchangeEnd.
    /// </summary>
    WCGGGUIWndCommonTeamMemberItem _m_wTeamMemberA = null;
    WCGGGUIWndCommonTeamMemberItem _m_wTeamMemberB = null;

    /// <summary>
    /// Stays 2 until _onWndInitDone replaces it with the prefab's closeEndViewTimeOut. It is the
    /// delay handed to the task that hides the result view.
    /// </summary>
    int _m_iCloseEndViewTimeOut = 2;//停留的时间

    protected override void _onDiscard()
    {
        if (_m_wTeamMemberA != null)
        {
            _m_wTeamMemberA.discard();
        }
        _m_wTeamMemberA = null;

        if (_m_wTeamMemberB != null)
        {
            _m_wTeamMemberB.discard();
        }
        _m_wTeamMemberB = null;
    }

    /// <summary>
    /// Every hide, whether from a button or from the timed close after a result, also quits the
    /// switch-position addition scene.
    /// </summary>
    protected override void _onHideWnd()
    {
        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneCustomBattleSwitchPos>.instance.quitScene();
    }

    protected override void _onReset()
    {
        if (_m_wTeamMemberA != null)
        {
            _m_wTeamMemberA.resetWnd();
        }

        if (_m_wTeamMemberB != null)
        {
            _m_wTeamMemberB.resetWnd();
        }
    }

    protected override void _onShowWnd()
    {
        if (_m_wTeamMemberA != null)
        {
            _m_wTeamMemberA.showWnd();
        }

        if (_m_wTeamMemberB != null)
        {
            _m_wTeamMemberB.showWnd();
        }
    }

    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }

        ALUGUICommon.combineBtnClick(wnd.btnCancel, _onClickCancelBtn);//按钮【取消】
        ALUGUICommon.combineBtnClick(wnd.btnAgree, _onClickAgreeBtn);//按钮【同意】
        ALUGUICommon.combineBtnClick(wnd.btnRefuse, _onClickRefuseBtn);//按钮【拒绝】

        _m_iCloseEndViewTimeOut = wnd.closeEndViewTimeOut;
        _m_wTeamMemberA = new WCGGGUIWndCommonTeamMemberItem(wnd.memberA);
        _m_wTeamMemberB = new WCGGGUIWndCommonTeamMemberItem(wnd.memberB);
    }
    /// <summary>
    /// Each button replies to the server first and then hides, so the window does not wait for the
    /// end notice.
    /// </summary>
    private void _onClickCancelBtn(UnityEngine.GameObject _go)
    {
        WCGSingleton<WCGCustomBattleProtocolMgr>.instance.sendCancelExchangeWithSlot();
        hideWnd();
    }
    /// <summary>
    /// 【同意】按钮
    /// </summary>
    private void _onClickAgreeBtn(UnityEngine.GameObject _go)
    {
        WCGSingleton<WCGCustomBattleProtocolMgr>.instance.sendAgreeExchangeWithSlot();
        hideWnd();
    }
    /// <summary>
    /// 【拒绝】按钮
    /// </summary>
    private void _onClickRefuseBtn(UnityEngine.GameObject _go)
    {
        WCGSingleton<WCGCustomBattleProtocolMgr>.instance.sendRejectWithSlot();
        hideWnd();
    }

	/// <summary>
	/// Each branch sets all six objects, so no button or banner from the previous state stays
	/// visible. A view type that matches none of the four leaves the window unchanged.
	/// </summary>
	private void _refreshView(EWCGCustomBattleSwitchViewType _viewType)
	{
		if(null == wnd)
		{
			return;
		}
		
        if(EWCGCustomBattleSwitchViewType.CustomBattleSwitchViewType_CancelBtn == _viewType)
        {
            ALUGUICommon.setGameObjEnable(wnd.btnAgree, false);
            ALUGUICommon.setGameObjEnable(wnd.btnRefuse, false);
            ALUGUICommon.setGameObjEnable(wnd.btnCancel, true);
            ALUGUICommon.setGameObjEnable(wnd.goSwitching, true);
            ALUGUICommon.setGameObjEnable(wnd.goFailure, false);
            ALUGUICommon.setGameObjEnable(wnd.goSuccess, false);
        }
        else if (EWCGCustomBattleSwitchViewType.CustomBattleSwitchViewType_AgreeBtn == _viewType)
        {
            ALUGUICommon.setGameObjEnable(wnd.btnAgree, true);
            ALUGUICommon.setGameObjEnable(wnd.btnRefuse, true);
            ALUGUICommon.setGameObjEnable(wnd.btnCancel, false);
            ALUGUICommon.setGameObjEnable(wnd.goSwitching, true);
            ALUGUICommon.setGameObjEnable(wnd.goFailure, false);
            ALUGUICommon.setGameObjEnable(wnd.goSuccess, false);
        }
        else if (EWCGCustomBattleSwitchViewType.CustomBattleSwitchViewType_Success == _viewType)
        {
            ALUGUICommon.setGameObjEnable(wnd.btnAgree, false);
            ALUGUICommon.setGameObjEnable(wnd.btnRefuse, false);
            ALUGUICommon.setGameObjEnable(wnd.btnCancel, false);
            ALUGUICommon.setGameObjEnable(wnd.goSwitching, false);
            ALUGUICommon.setGameObjEnable(wnd.goFailure, false);
            ALUGUICommon.setGameObjEnable(wnd.goSuccess, true);

            // The success view schedules its own hide, using the same delay as the failure view
            // below.
            ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(() =>
            {
                hideWnd();
            }), _m_iCloseEndViewTimeOut);
        }
        else if (EWCGCustomBattleSwitchViewType.CustomBattleSwitchViewType_Failure == _viewType)
        {
            ALUGUICommon.setGameObjEnable(wnd.btnAgree, false);
            ALUGUICommon.setGameObjEnable(wnd.btnRefuse, false);
            ALUGUICommon.setGameObjEnable(wnd.btnCancel, false);
            ALUGUICommon.setGameObjEnable(wnd.goSwitching, false);
            ALUGUICommon.setGameObjEnable(wnd.goFailure, true);
            ALUGUICommon.setGameObjEnable(wnd.goSuccess, false);

            ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(() =>
            {
                hideWnd();
            }), _m_iCloseEndViewTimeOut);
        }
    }

    public void refreshWnd(int _timeOutSec, long _srcUId, long _targetUId)
    { 
        if (_m_wTeamMemberA != null)
        {
            _m_wTeamMemberA.refreshTeamMemberInfo(_srcUId);
        }

        if (_m_wTeamMemberB != null)
        {
            _m_wTeamMemberB.refreshTeamMemberInfo(_targetUId);
        }

        // When the local uid equals _srcUId, the requester gets the cancel-only view. As target,
        // the only other case onExchangeSessionBegin lets through, the player gets agree and
        // refuse.
        EWCGCustomBattleSwitchViewType viewType = EWCGCustomBattleSwitchViewType.CustomBattleSwitchViewType_AgreeBtn;
        if (_srcUId == WCGSingleton<WCGPlayerMgr>.instance.playerInfo.UID)
        {
            viewType = EWCGCustomBattleSwitchViewType.CustomBattleSwitchViewType_CancelBtn;
        }
        _refreshView(viewType);
        showWnd();
    }

    public void viewExchangeEnd(EWCGCusstomGameExchangeClose _reasonType,long _srcUId, long _targetUId)
    {
        if (_m_wTeamMemberA != null)
        {
            _m_wTeamMemberA.refreshTeamMemberInfo(_srcUId);
        }

        if (_m_wTeamMemberB != null)
        {
            _m_wTeamMemberB.refreshTeamMemberInfo(_targetUId);
        }   
        
        EWCGCustomBattleSwitchViewType viewType = EWCGCustomBattleSwitchViewType.CustomBattleSwitchViewType_Success;
        // AGREE gives the success view; every other close reason gives the failure view.
        if (_reasonType != EWCGCusstomGameExchangeClose.AGREE)
        {
            viewType = EWCGCustomBattleSwitchViewType.CustomBattleSwitchViewType_Failure;
        }
        _refreshView(viewType);
        showWnd();
    }
}
