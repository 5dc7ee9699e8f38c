/*
 * Wraps one race tab. It builds a common tab over its mono, forwards that tab's click to
 * clickDelegate with itself as the argument, and lets the owner set the selected look through
 * setTabState. teamId and raceId come from the mono and read -1 when there is no mono.
 */
using UnityEngine;
using GarvaFen;
using System;

public class WCGGGUIWndPlayerDetailsRaceTab : _AWCCGGGUIBasicSubWnd<WCGGGUIMonoPlayerDetailsRaceTab> {

    public Action<WCGGGUIWndPlayerDetailsRaceTab> clickDelegate;
    private WCGGGUIWndCommonTab _m_wTab;

    public WCGGGUIWndPlayerDetailsRaceTab(WCGGGUIMonoPlayerDetailsRaceTab _wnd) : base(_wnd) {
    }

    public long teamId {
        get { return wnd != null ? wnd.teamId : -1; }
    }

    public long raceId {
        get { return wnd != null ? wnd.raceId : -1; }
    }

    protected override void _onDiscard() {
        if (_m_wTab != null) {
            _m_wTab.discard();
        }
    }

    protected override void _onHideWnd() {
    }

    protected override void _onReset() {
    }

    protected override void _onShowWnd() {
    }

    protected override void _onWndInitDone() {
        if(wnd != null) {
            _m_wTab = new WCGGGUIWndCommonTab(wnd);
            _m_wTab.clickEvent = _tabClick;
        }
    }

    public void setTabState(bool _isSelected) {
        if (_m_wTab != null) {
            _m_wTab.setState(_isSelected);
        }
    }

    private void _tabClick(GameObject _go) {
        // Nothing is forwarded until an owner sets clickDelegate.
        if (clickDelegate != null && wnd != null) {
            clickDelegate(this);
        }
    }
}
