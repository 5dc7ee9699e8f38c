/*
 * Runs the add-friend page as a singleton window with two sub-grids, one for friend applications
 * and one for recommendations. Both grids are built in `_onWndInitDone`, and only for parts the
 * prefab actually has. While the page is shown, add and remove messages for applications and
 * recommendations are forwarded to the matching grid, using each message's first argument. Showing
 * the page also refreshes both grids. The search button checks the typed text and the friend limit
 * before asking the friend manager to search and apply.
 */
using UnityEngine;
using GarvaFen;

public class WCGGGUIWndAddFriend : _ATALBasicUIWnd<WCGGGUIMonoAddFriend>
{
    /// <summary>
    /// Created eagerly by the static initializer; the getter only builds a new one if the field has
    /// been set to null.
    /// </summary>
    private static WCGGGUIWndAddFriend _g_instance = new WCGGGUIWndAddFriend();
    public static WCGGGUIWndAddFriend instance { get { if (_g_instance == null) { _g_instance = new WCGGGUIWndAddFriend(); } return _g_instance; } }

    /// <summary>
    /// Stays null when the prefab has no `monoApp`; every use checks for null, so a missing part is
    /// simply skipped.
    /// </summary>
    private WCGGGUIWndFriendAppGrid _m_wAppSubWnd = null;
	private WCGGGUIWndFriendRecommandGrid _m_wRecommandSubWnd = null;

    protected WCGGGUIWndAddFriend()
        :base(EALUIWndLayer.NORMAL)
    {
    }

    protected override string _monoAssetPath { get { return WCGGGUIMonoAddFriend.assetPath; } }
    protected override string _monoObjName { get { return WCGGGUIMonoAddFriend.objName; } }
    protected override ALResourceCore _resourceCore { get { return WCGGameResCore.instance; } }

    protected override void _onShowWnd()
    {
        // Each registration is undone in `_onHideWnd` with the same method, so the handlers are
        // attached only between show and hide.
        WinMsg.RegisterMsg(WinMsgType.ON_ADD_APP, _onAddApp);
        WinMsg.RegisterMsg(WinMsgType.ON_REMOVE_APP, _onRemoveApp);
    	WinMsg.RegisterMsg(WinMsgType.ON_ADD_RECOMMAND, _onAddRecommand);
        WinMsg.RegisterMsg(WinMsgType.ON_REMOVE_RECOMMAND, _onRemoveRecommand);
        refreshWindow();
    }

    protected override void _onHideWnd()
    {
        WinMsg.UnregisterMsg(WinMsgType.ON_ADD_APP, _onAddApp);
        WinMsg.UnregisterMsg(WinMsgType.ON_REMOVE_APP, _onRemoveApp);
        WinMsg.UnregisterMsg(WinMsgType.ON_ADD_RECOMMAND, _onAddRecommand);
        WinMsg.UnregisterMsg(WinMsgType.ON_REMOVE_RECOMMAND, _onRemoveRecommand);
    }

    protected override void _onReset()
    {
        if (null != _m_wAppSubWnd)
        {
            _m_wAppSubWnd.resetWnd();
        }
        if (null != _m_wRecommandSubWnd)
	    {
	        _m_wRecommandSubWnd.resetWnd();
	    }
    }

    protected override void _onDiscard()
    {
        if (null != _m_wAppSubWnd)
        {
            _m_wAppSubWnd.discard();
        }
        // Cleared after discard so later refreshes and messages skip the grid until
        // `_onWndInitDone` builds a new one.
        _m_wAppSubWnd = null;

        if (null != _m_wRecommandSubWnd)
        {
            _m_wRecommandSubWnd.discard();
        }
        _m_wRecommandSubWnd = null;
    }

    protected override void _onWndInitDone()
    {
        // Without a loaded mono there are no grids and the search button is not hooked.
        if (null == wnd) return;
        if (null != wnd.monoApp)
        {
            _m_wAppSubWnd = new WCGGGUIWndFriendAppGrid(wnd.monoApp);
        }
        if (null != wnd.monoRecommand)
        {
            _m_wRecommandSubWnd = new WCGGGUIWndFriendRecommandGrid(wnd.monoRecommand);
        }

        ALUGUICommon.combineBtnClick(wnd.btnApp, _onClickAppButton);
    }

    public void refreshWindow()
    {
        if (null != _m_wAppSubWnd)
        {
            _m_wAppSubWnd.refreshWindow();
        }
        if (null != _m_wRecommandSubWnd)
        {
            _m_wRecommandSubWnd.refreshWindow();
        }
    }

    private void _onAddApp(params object[] _objs)
    {
        if (null != _m_wAppSubWnd)
        {
            // The `as` cast turns an argument of any other type into null, and that null is passed
            // on to the grid.
            _m_wAppSubWnd.onAddNewApp(_objs[0] as WCGFriendApp);
        }
    }
    private void _onRemoveApp(params object[] _objs)
    {
        if (null != _m_wAppSubWnd)
        {
            _m_wAppSubWnd.onRemoveApp(_objs[0] as WCGFriendApp);
        }
    }
    private void _onAddRecommand(params object[] _objs)
    {
        if(null != _m_wRecommandSubWnd)
        {
            _m_wRecommandSubWnd.onAddRecommand(_objs[0] as WCGRecommand);
        }
    }
    private void _onRemoveRecommand(params object[] _objs)
    {
        if(null != _m_wRecommandSubWnd)
        {
            _m_wRecommandSubWnd.onRemoveRecommand(_objs[0] as WCGRecommand);
        }
    }

    private void _onClickAppButton(GameObject _go)
    {
        // `IsNullOrEmpty` does not trim, so text made only of spaces passes this check and is sent
        // as typed.
        if (string.IsNullOrEmpty(wnd.inputCommond.text))
        {
            WCGGGUIWndCenterTips.instance.showTextInfo(WCGTextTranslate.instance.getLanguage("#*enter_name_or_id"));
            return;
        }
        // Each guard shows a translated tip and returns before any request is sent.
        if (WCGFriendMgr.instance.isFriendCountReachMax())
        {
            WCGGGUIWndCenterTips.instance.showTextInfo(WCGTextTranslate.instance.getLanguage("#*friend_count_reach_max"));
            return;
        }
        WCGFriendMgr.instance.reqSearchAndApplyForFriend(wnd.inputCommond.text);
    }
}
