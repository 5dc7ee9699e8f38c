/// <summary>
/// Represents one team row: it remembers the team assigned by the grid and forwards that team to an
/// opponent-resource subwindow, which it builds at init only if that mono exists. Showing the row
/// also shows that subwindow, and onChgTeamViewBtnClick switches the row's own team-view marker
/// objects on or off.
/// </summary>
public class WCGGGUIWndAudienceTeamItem : _AWCCGGGUIBasicSubWnd<WCGGGUIMonoAudienceTeamItem> {
    private WCGGGUIWndOpponentResItem _m_wOpponentRes;
    private WCGBattleTeam _m_btTeam;
    public WCGGGUIWndAudienceTeamItem(WCGGGUIMonoAudienceTeamItem _wnd) : base(_wnd) {
    }

    public WCGBattleTeam team {
        get {
            return _m_btTeam;
        }
    }
    /// <summary>
    /// The opponent-resource view is optional, so it is shown only if it was built in
    /// _onWndInitDone.
    /// </summary>
    protected override void _onShowWnd() {
        if (_m_wOpponentRes != null) {
            _m_wOpponentRes.showWnd();
        }
    }

    protected override void _onHideWnd() {
        
    }

    protected override void _onReset() {
        if (_m_wOpponentRes != null) {
            _m_wOpponentRes.resetWnd();
        }
    }

    protected override void _onDiscard() {
        if (_m_wOpponentRes != null) {
            _m_wOpponentRes.discard();
        }
        _m_wOpponentRes = null;
    }

    protected override void _onWndInitDone() {
        if (null == wnd) {
            return;
        }
        if (wnd.monoOpponentResItem != null) {
            _m_wOpponentRes = new WCGGGUIWndOpponentResItem(wnd.monoOpponentResItem);
        }
    }

    public void setReplayTeam(WCGBattleTeam _battleTeam) {
        // A null team is ignored, so the row keeps whatever team it held before, and the grid
        // still reads that team when it rebuilds the can-see list.
        if (_battleTeam == null) {
            return;
        }
        _m_btTeam = _battleTeam;
        if (_m_wOpponentRes != null) {
            _m_wOpponentRes.setOpponentRes(_battleTeam);
        }
    }

    /// <summary>
    /// Called by the grid for every row with the grid-wide flag, so all rows follow the same
    /// visibility state.
    /// </summary>
    public void onChgTeamViewBtnClick(bool _show) {
        _chgTeamViewShow(_show);
    }

    private void _chgTeamViewShow(bool _show) {
        if (wnd == null || wnd.TeamViewSeeShowList == null) {
            return;
        }
        for (int i = 0; i < wnd.TeamViewSeeShowList.Count; ++i) {
            GarvaFen.ALUGUICommon.setGameObjEnable(wnd.TeamViewSeeShowList[i], _show);
        }
    }
}
