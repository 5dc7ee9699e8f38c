/// <summary>
/// Shows both camps' opponent resources during a replay, with a toggle that hides or reveals them
/// through an animator bool. The single instance is created eagerly by the static field
/// initializer. On init it wraps the hide toggle and two WCGGGUIWndOpponentResGrid sub-windows. On
/// show it subscribes to onHideOpponentResChg on WCGGGUIBattleReplayOpMgr and refreshes from that
/// manager's hideOpponentRes, leftCamp and rightCamp. Clicks only ask the manager to flip the flag;
/// the visual change arrives through the event while the window is shown.
/// </summary>
public class WCGGGUIWndBattleReplayRes : GarvaFen._ATALBasicUIWnd<WCGGGUIMonoBattleReplayRes>
{
    private static WCGGGUIWndBattleReplayRes _g_instance = new WCGGGUIWndBattleReplayRes();
    
    protected WCGGGUIWndBattleReplayRes() : base(GarvaFen.EALUIWndLayer.NORMAL)
    {
    }

    public static WCGGGUIWndBattleReplayRes instance
    {
        get
        {
            // Only runs if the field has been cleared, since the initializer already fills it.
            if (null == _g_instance)
            {
                _g_instance = new WCGGGUIWndBattleReplayRes();
            }
            return _g_instance;
        }
    }

    protected override string _monoAssetPath
    {
        get { return WCGGGUIMonoBattleReplayRes.assetPath; }
    }

    protected override string _monoObjName
    {
        get { return WCGGGUIMonoBattleReplayRes.objName; }
    }

    protected override GarvaFen.ALResourceCore _resourceCore
    {
        get { return WCGGameResCore.instance; }
    }


    private WCGGGUIWndReplayControlToggle _m_wTgeHide;

    private WCGGGUIWndOpponentResGrid _m_wLeftSubWnd;
    private WCGGGUIWndOpponentResGrid _m_wRightSubWnd;

    protected override void _onShowWnd()
    {
        WCGSingleton<WCGGGUIBattleReplayOpMgr>.instance.onHideOpponentResChg += _onHideOpponentRes;

        _refreshWnd();
    }

    protected override void _onHideWnd()
    {
        WCGSingleton<WCGGGUIBattleReplayOpMgr>.instance.onHideOpponentResChg -= _onHideOpponentRes;
    }

    /// <summary>
    /// The toggle is only reset here, while both grids are discarded.
    /// </summary>
    protected override void _onReset()
    {
        if (null != _m_wTgeHide)
        {
            _m_wTgeHide.resetWnd();
        }

        if (null != _m_wLeftSubWnd)
        {
            _m_wLeftSubWnd.discard();
        }

        if (null != _m_wRightSubWnd)
        {
            _m_wRightSubWnd.discard();
        }
    }

    protected override void _onDiscard()
    {
        if (null != _m_wTgeHide)
        {
            _m_wTgeHide.discard();
        }
        _m_wTgeHide = null;

        if (null != _m_wLeftSubWnd)
        {
            _m_wLeftSubWnd.discard();
        }
        _m_wLeftSubWnd = null;

        if (null != _m_wRightSubWnd)
        {
            _m_wRightSubWnd.discard();
        }
        _m_wRightSubWnd = null;
    }

    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }

        if (null != wnd.monoTgeHide)
        {
            _m_wTgeHide = new WCGGGUIWndReplayControlToggle(wnd.monoTgeHide);
            _m_wTgeHide.clickDelegate += _onClickTgeHide;
        }

        if (null != wnd.monoOpponentResGrid_left)
        {
            _m_wLeftSubWnd = new WCGGGUIWndOpponentResGrid(wnd.monoOpponentResGrid_left);
        }

        if (null != wnd.monoOpponentResGrid_right)
        {
            _m_wRightSubWnd = new WCGGGUIWndOpponentResGrid(wnd.monoOpponentResGrid_right);
        }
    }

    private void _refreshWnd()
    {
        // Applies the current hide flag first, then fills the left and right grids; a null camp
        // leaves its grid unchanged because setItemsList returns early.
        _onHideOpponentRes(WCGSingleton<WCGGGUIBattleReplayOpMgr>.instance.hideOpponentRes);

        if (null != _m_wLeftSubWnd)
        {
            _m_wLeftSubWnd.setItemsList(WCGSingleton<WCGGGUIBattleReplayOpMgr>.instance.leftCamp);
        }
        if (null != _m_wRightSubWnd)
        {
            _m_wRightSubWnd.setItemsList(WCGSingleton<WCGGGUIBattleReplayOpMgr>.instance.rightCamp);
        }
    }

    //! 对手资源栏替换
    private void _onHideOpponentRes(bool _isHide)
    {
        // Reached from _refreshWnd and from the manager's event, with the flag the manager
        // supplies.
        _m_wTgeHide.setSelected(_isHide);
        // The animator's show bool is the inverse of the flag: hiding sets show to false.
        _setShowAnimState(!_isHide);
    }

    //! 设置是否显示资源新显示动画
    private void _setShowAnimState(bool _show)
    {
        // A missing view or animator makes this a no-op.
        if (null == wnd || null == wnd.anim)
        {
            return;
        }

        wnd.anim.SetBool("show", _show);
    }

    private void _onClickTgeHide(bool _isOn)
    {
        // _isOn is unused; the manager holds the flag and reports it back through
        // onHideOpponentResChg.
        WCGSingleton<WCGGGUIBattleReplayOpMgr>.instance.toggleHideOpponentRes();
    }
}
