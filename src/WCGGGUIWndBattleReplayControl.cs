/// <summary>
/// Drives the replay control bar: it wires the return and fast-forward buttons and wraps the
/// war-fog and play toggles once the view object exists. Every click is forwarded to the shared
/// WCGGGUIBattleReplayOpMgr, which holds the replay state, so the window only mirrors that state.
/// While shown it listens to the manager's onBattleReplayControlChg event and redraws through
/// _refreshWnd on each change. Toggle and speed visuals therefore follow the event rather than the
/// click. The handler is added in _onShowWnd and removed in _onHideWnd, so show and hide must pair
/// up or the same handler is attached more than once.
/// </summary>
public class WCGGGUIWndBattleReplayControl : GarvaFen._ATALBasicUIWnd<WCGGGUIMonoBattleReplayControl>
{
    private static WCGGGUIWndBattleReplayControl _g_instance = null;
    public static WCGGGUIWndBattleReplayControl instance
    {
        get
        {
            // Built on first access; later reads return the same object.
            if (null == _g_instance)
            {
                _g_instance = new WCGGGUIWndBattleReplayControl();
            }
            return _g_instance;
        }
    }
    public WCGGGUIWndBattleReplayControl() : base(GarvaFen.EALUIWndLayer.NORMAL)
    {
    }
    protected override string _monoAssetPath
    {
        get { return WCGGGUIMonoBattleReplayControl.assetPath; }
    }

    protected override string _monoObjName
    {
        get { return WCGGGUIMonoBattleReplayControl.objName; }
    }

    protected override GarvaFen.ALResourceCore _resourceCore
    {
        get { return WCGGameResCore.instance; }
    }


    private WCGGGUIWndReplayControlToggle _m_wTgeWarFog;
    private WCGGGUIWndReplayControlToggle _m_wTgePlay;


    /// <summary>
    /// Discards both toggle wrappers and clears the fields, so the null checks in _onReset and
    /// _refreshWnd skip them afterwards.
    /// </summary>
    protected override void _onDiscard()
    {
        if (null != _m_wTgeWarFog)
        {
            _m_wTgeWarFog.discard();
        }
        _m_wTgeWarFog = null;

        if (null != _m_wTgePlay)
        {
            _m_wTgePlay.discard();
        }
        _m_wTgePlay = null;
    }

    /// <summary>
    /// Only resets the wrappers; the fields keep their objects, unlike _onDiscard.
    /// </summary>
    protected override void _onReset()
    {
        if (null != _m_wTgeWarFog)
        {
            _m_wTgeWarFog.resetWnd();
        }

        if (null != _m_wTgePlay)
        {
            _m_wTgePlay.resetWnd();
        }
    }

    protected override void _onShowWnd()
    {
        WCGSingleton<WCGGGUIBattleReplayOpMgr>.instance.onBattleReplayControlChg += _onBattleReplayControlChg;

        _refreshWnd();
    }

    protected override void _onHideWnd()
    {
        WCGSingleton<WCGGGUIBattleReplayOpMgr>.instance.onBattleReplayControlChg -= _onBattleReplayControlChg;
    }

    protected override void _onWndInitDone()
    {
        // With no view object both wrappers stay null, and every later use checks for that.
        if (null == wnd)
        {
            return;
        }

        GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnReturn, _onClickReturnButton);
        GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnFastFoward, _onClickFastFowardButton);

        if (null != wnd.monoTgeWarFog)
        {
            _m_wTgeWarFog = new WCGGGUIWndReplayControlToggle(wnd.monoTgeWarFog);
            _m_wTgeWarFog.clickDelegate += _onClickTgeWarFog;
        }

        if (null != wnd.monoTgePlay)
        {
            _m_wTgePlay = new WCGGGUIWndReplayControlToggle(wnd.monoTgePlay);
            _m_wTgePlay.clickDelegate += _onClickTgePlayMode;
        }
    }

    private void _refreshWnd()
    {
        // Redraws are skipped while hidden or before the view exists; _onShowWnd calls this again,
        // so a state change made meanwhile is picked up on show.
        if (null == wnd || !isShow)
        {
            return;
        }

        if (null != _m_wTgeWarFog)
        {
            _m_wTgeWarFog.setSelected(WCGSingleton<WCGGGUIBattleReplayOpMgr>.instance.hasWarFog);
        }

        if (null != _m_wTgePlay)
        {
            _m_wTgePlay.setSelected(WCGSingleton<WCGGGUIBattleReplayOpMgr>.instance.isPlaying);
        }

        // The label shows the speed after a multiplication sign, e.g. a currentSpeed of 2 gives
        // "×2".
        GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtFastFoward, "×" + WCGSingleton<WCGGGUIBattleReplayOpMgr>.instance.currentSpeed.ToString());
    }

    //! 点击返回按钮
    private void _onClickReturnButton(UnityEngine.GameObject _go)
    {
        // The cancel button gets no callback, and confirm calls WCGGStageMain.instance.enterStage
        // to leave the replay.
        WCGPMesMgr.instance.showTwoBtnMes(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*is_confirm_return_replay"),
            WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*cancel"), null,
            WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*confirm"),
            WCGGStageMain.instance.enterStage);
    }

    //! 点击快进按钮
    private void _onClickFastFowardButton(UnityEngine.GameObject _go)
    {
        // The speed label is not touched here; it changes only when _refreshWnd runs.
        WCGSingleton<WCGGGUIBattleReplayOpMgr>.instance.toggleSpeed();
    }

    //! 战斗回放控制更改
    private void _onBattleReplayControlChg()
    {
        _refreshWnd();
    }

    private void _onClickTgeWarFog(bool _isOn)
    {
        // _isOn is ignored and nothing is redrawn here; the toggle is re-synced only when
        // onBattleReplayControlChg fires and _refreshWnd runs.
        WCGSingleton<WCGGGUIBattleReplayOpMgr>.instance.toggleWarFog();
    }

    private void _onClickTgePlayMode(bool _isOn)
    {
        WCGSingleton<WCGGGUIBattleReplayOpMgr>.instance.togglePlaying();
    }
}
