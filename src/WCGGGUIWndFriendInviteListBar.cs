/*
 * Singleton bar on the NORMAL layer that lets the player open or collapse a friend list and invite
 * a friend from it. ShowFriendInviteListBar stores the caller's invite callback, applies the
 * requested view and shows the window. An invite click travels from a grid item through the grid's
 * ClickInviteBtnDelegate to _onClickInviteBtn here and then to that stored callback. While the
 * window is shown it listens to six friend and user state messages and rebuilds the grid and the
 * no-friend hint on each; hiding unregisters the same six handlers.
 */
using System;

using GarvaFen;

public class WCGGGUIWndFriendInviteListBar : _ATALBasicUIWnd<WCGGGUIMonoFriendInviteListBar>
{
    //1.View Enum
    private EWcgFriendInviteViewType _m_eViewType;


    private WCGGGUIWndFriendInviteListGrid _m_wFriendInviteGrid;

    /// <summary>
    /// Invite callback from ShowFriendInviteListBar; cleared on discard, and while null, invite
    /// clicks do nothing.
    /// </summary>
    private Action<WCGFriendInfo> _m_dInviteBtnDelegate;


    #region Custom
    /// <summary>
    /// Created when the type loads; the getter builds a new one only if this field has been set to
    /// null.
    /// </summary>
    private static WCGGGUIWndFriendInviteListBar _g_instance = new WCGGGUIWndFriendInviteListBar();
    #endregion
    public WCGGGUIWndFriendInviteListBar(): base(EALUIWndLayer.NORMAL)
    {
        _m_dInviteBtnDelegate = null;
    }


    #region Instance
    public static WCGGGUIWndFriendInviteListBar instance
    {
        get
        {
            if (_g_instance == null)
            {
                _g_instance = new WCGGGUIWndFriendInviteListBar();
            }
            return _g_instance;
        }
    }
    #endregion

    #region Override
    protected override string _monoAssetPath
    {
        get
        {
            return WCGGGUIMonoFriendInviteListBar.assetPath;
        }
    }
    protected override string _monoObjName
    {
        get
        {
            return WCGGGUIMonoFriendInviteListBar.objName;
        }
    }
    protected override ALResourceCore _resourceCore
    {
        get
        {
            return WCGGameResCore.instance;
        }
    }
    protected override void _onDiscard()
    {
        _m_dInviteBtnDelegate = null;

        if (_m_wFriendInviteGrid != null)
        {
            _m_wFriendInviteGrid.discard();
        }
        _m_wFriendInviteGrid = null;
    }
    protected override void _onHideWnd()
    {

        // Must mirror the registrations in _onShowWnd with the same handler, so that no handler
        // stays registered while the window is hidden.
        WinMsg.UnregisterMsg(WinMsgType.ON_FRIEND_ONLINE_CHANGE, _onFriendListChg);
        WinMsg.UnregisterMsg(WinMsgType.ON_ADD_FRIEND, _onFriendListChg);
        WinMsg.UnregisterMsg(WinMsgType.ON_REMOVE_FRIEND, _onFriendListChg);
        WinMsg.UnregisterMsg(WinMsgType.ON_USER_STATE_CHANGE, _onFriendListChg);
        WinMsg.UnregisterMsg(WinMsgType.ON_FRIEND_NAME_CHANGED, _onFriendListChg);
        WinMsg.UnregisterMsg(WinMsgType.ON_FRIEND_ICON_CHANGED, _onFriendListChg);
    }
    protected override void _onReset()
    {
        if (_m_wFriendInviteGrid != null)
        {
            _m_wFriendInviteGrid.resetWnd();
        }
        
    }
    protected override void _onShowWnd()
    {
        if (_m_wFriendInviteGrid != null)
        {
            _m_wFriendInviteGrid.showWnd();
        }

        // The list is rebuilt on every show, before the change messages are registered.
        _m_wFriendInviteGrid.refreshFriendInviteList();

        WinMsg.RegisterMsg(WinMsgType.ON_FRIEND_ONLINE_CHANGE, _onFriendListChg);
        WinMsg.RegisterMsg(WinMsgType.ON_ADD_FRIEND, _onFriendListChg);
        WinMsg.RegisterMsg(WinMsgType.ON_REMOVE_FRIEND, _onFriendListChg);
        WinMsg.RegisterMsg(WinMsgType.ON_USER_STATE_CHANGE, _onFriendListChg);
        WinMsg.RegisterMsg(WinMsgType.ON_FRIEND_NAME_CHANGED, _onFriendListChg);
        WinMsg.RegisterMsg(WinMsgType.ON_FRIEND_ICON_CHANGED, _onFriendListChg);
    }
    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }

        // These buttons only change the view; they do not show or hide the window itself.
        ALUGUICommon.combineBtnClick(wnd.btnOpenFriendList, _onClickOpenBtn);

        ALUGUICommon.combineBtnClick(wnd.btnCloseFriendList, _onClickCloseBtn);

        _m_wFriendInviteGrid = new WCGGGUIWndFriendInviteListGrid(wnd.friendListGrid);

        // The grid reports invite clicks here, and they are forwarded to the callback given to
        // ShowFriendInviteListBar.
        _m_wFriendInviteGrid.ClickInviteBtnDelegate = _onClickInviteBtn;

        // The no-friend hint is set from the friend count at init and recomputed in
        // _onFriendListChg.
        if (WCGSingleton<WCGFriendMgr>.instance.friendList.Count == 0 && null!=wnd)
        {
            ALUGUICommon.setGameObjEnable(wnd.goNoFriend, true);
        }
        else if (null != wnd)
        {
            ALUGUICommon.setGameObjEnable(wnd.goNoFriend, false);
        }

    }
    #endregion

    private void _onClickInviteBtn(WCGFriendInfo _info)
    {
        if (_m_dInviteBtnDelegate != null)
        {
            _m_dInviteBtnDelegate(_info);
        }
    }

    /// <summary>
    /// Takes any message arguments and ignores them, since every registered message leads to the
    /// same full rebuild.
    /// </summary>
    private void _onFriendListChg(params object[] _objs)
    {
        if (_m_wFriendInviteGrid != null)
        {
            _m_wFriendInviteGrid.refreshFriendInviteList();
        }

        if (WCGSingleton<WCGFriendMgr>.instance.friendList.Count == 0 && null != wnd)
        {
            ALUGUICommon.setGameObjEnable(wnd.goNoFriend, true);
        }
        else if (null != wnd)
        {
            ALUGUICommon.setGameObjEnable(wnd.goNoFriend, false);
        }
    }
   
    private void _onClickOpenBtn(UnityEngine.GameObject _go)
    {
    

        refreshView(EWcgFriendInviteViewType.FriendInviteView_Open);
    }

    private void _onClickCloseBtn(UnityEngine.GameObject _go)
    {
     
        refreshView(EWcgFriendInviteViewType.FriendInviteView_Close);
    }

    public void refreshView(EWcgFriendInviteViewType _viewType)
    {
        // With no mono loaded, a direct call stores nothing; ShowFriendInviteListBar sets the
        // field itself before calling.
        if(null == wnd)
        {
            return;
        }

        _m_eViewType = _viewType;

        // Close hides the list and shows the open button. Open and Show both show the list and
        // hide the button. Any other value is stored but changes nothing visible.
        if ( EWcgFriendInviteViewType.FriendInviteView_Close == _m_eViewType)
        {
            ALUGUICommon.setGameObjEnable(wnd.goFriendList, false);
            ALUGUICommon.setGameObjEnable(wnd.btnOpenFriendList, true);
        }

        else if (EWcgFriendInviteViewType.FriendInviteView_Open == _m_eViewType)
        {
            ALUGUICommon.setGameObjEnable(wnd.goFriendList, true);
            ALUGUICommon.setGameObjEnable(wnd.btnOpenFriendList, false);
        }

        else if (EWcgFriendInviteViewType.FriendInviteView_Show == _m_eViewType)
        {
            ALUGUICommon.setGameObjEnable(wnd.goFriendList, true);
            ALUGUICommon.setGameObjEnable(wnd.btnOpenFriendList, false);
        }

    }

    public void ShowFriendInviteListBar(EWcgFriendInviteViewType _viewType, Action<WCGFriendInfo> _ClickInviteBtnDelegate)
    {
        _m_dInviteBtnDelegate = _ClickInviteBtnDelegate;

        // Stored before refreshView, so the view type is kept even when refreshView returns early;
        // showWnd comes last.
        _m_eViewType = _viewType;
        refreshView(_m_eViewType);
        showWnd();
    }
    
}
