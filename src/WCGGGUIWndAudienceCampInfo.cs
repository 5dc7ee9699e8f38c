/// <summary>
/// Shows a window with two team grids, the left and right camps, and fills them from the battle
/// replay operation manager. The grids are built in _onWndInitDone from whichever child monos
/// exist, and that is also where the window subscribes to the manager's hide-opponent event;
/// _onDiscard discards the grids and removes the subscription. refreshWnd first applies the
/// manager's current hide flag to the window animation, then passes leftCamp and rightCamp to the
/// matching grids. The static instance is created eagerly and only rebuilt by the getter if it has
/// been set to null.
/// </summary>
public class WCGGGUIWndAudienceCampInfo : _AWCGGGUIBasicWnd<WCGGGUIMonoAudienceCampInfo> {
    private static WCGGGUIWndAudienceCampInfo _g_instance = new WCGGGUIWndAudienceCampInfo();
    private WCGGGUIWndAudienceTeamGrid _m_wLeftCampTeam;
    private WCGGGUIWndAudienceTeamGrid _m_wRightCampTeam;
    protected WCGGGUIWndAudienceCampInfo() : base(GarvaFen.EALUIWndLayer.NORMAL) {

    }

    public static WCGGGUIWndAudienceCampInfo instance {
        get {
            if (_g_instance == null) {
                _g_instance = new WCGGGUIWndAudienceCampInfo();
            }
            return _g_instance;
        }
    }

    protected override string _monoAssetPath {
        get {
            return WCGGGUIMonoAudienceCampInfo.assetPath;
        }
    }

    protected override string _monoObjName {
        get {
            return WCGGGUIMonoAudienceCampInfo.objName;
        }
    }

    protected override GarvaFen.ALResourceCore _resourceCore {
        get {
            return WCGGameResCore.instance;
        }
    }
    protected override void _onShowWnd() {
        
    }

    protected override void _onHideWnd() {
        
    }

    /// <summary>
    /// Each grid may be null if its mono was missing at init, so each is reset only if it was
    /// built.
    /// </summary>
    protected override void _onReset() {
        if (_m_wLeftCampTeam != null) {
            _m_wLeftCampTeam.resetWnd();
        }
        if (_m_wRightCampTeam != null) {
            _m_wRightCampTeam.resetWnd();
        }
    }

    protected override void _onDiscard() {
        if (_m_wLeftCampTeam != null) {
            _m_wLeftCampTeam.discard();
        }
        _m_wLeftCampTeam = null;
        if (_m_wRightCampTeam != null) {
            _m_wRightCampTeam.discard();
        }
        _m_wRightCampTeam = null;
        // This unsubscribe pairs with the subscribe in _onWndInitDone, so a discarded window no
        // longer reacts to the manager's hide-opponent changes.
        WCGSingleton<WCGGGUIBattleReplayOpMgr>.instance.onHideOpponentTeamChg -= _onHideOpponentTeam;
    }

    protected override void _onWndInitDone() {
        if (null == wnd) {
            return;
        }
        if (wnd.monoTeamGrid_self != null) {
            _m_wLeftCampTeam = new WCGGGUIWndAudienceTeamGrid(wnd.monoTeamGrid_self);
        }
        if (wnd.monoTeamGrid_enemy != null) {
            _m_wRightCampTeam = new WCGGGUIWndAudienceTeamGrid(wnd.monoTeamGrid_enemy);
        }
        // From here on, every change of the manager's hide-opponent flag replays the show or hide
        // animation.
        WCGSingleton<WCGGGUIBattleReplayOpMgr>.instance.onHideOpponentTeamChg += _onHideOpponentTeam;
    }

    public void refreshWnd() {

        // The flag is applied directly, without waiting for an event, so the animation matches the
        // manager's state even if the flag changed before this window subscribed.
        _onHideOpponentTeam(WCGSingleton<WCGGGUIBattleReplayOpMgr>.instance.hideOpponentTeam);

        if (_m_wLeftCampTeam != null) {
            _m_wLeftCampTeam.setCampTeamList(WCGSingleton<WCGGGUIBattleReplayOpMgr>.instance.leftCamp);
        }
        if (_m_wRightCampTeam != null) {
            _m_wRightCampTeam.setCampTeamList(WCGSingleton<WCGGGUIBattleReplayOpMgr>.instance.rightCamp);
        }
    }

    private void _onHideOpponentTeam(bool _isHide) {
        _setShowAnimState(_isHide);
    }

    /// <summary>
    /// The parameter is the hide flag passed on from _onHideOpponentTeam: true plays the "hide"
    /// clip and false plays "show".
    /// </summary>
    private void _setShowAnimState(bool _show) {
        if (wnd == null || wnd.anim == null) {
            return;
        }
        if (!_show) {
            wnd.anim.Play("show");
        }
        else {
            wnd.anim.Play("hide");
        }
    }
}
