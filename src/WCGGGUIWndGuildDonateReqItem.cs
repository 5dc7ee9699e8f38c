/*
 * Wraps one donation request cell that holds two content views: one layout for the viewer's own
 * request and one for other players' requests. It shows whichever layout fits the request.
 * Player-icon clicks from both views, and donate clicks from the other-player view only, are
 * forwarded through this item's onClickPlayerIcon and onClickDonate, which the grid subscribes to.
 * It also plays the cell's show and hide animations and supplies the reqTime comparison the grid
 * sorts with.
 */
using GarvaFen;

public class WCGGGUIWndGuildDonateReqItem : _AWCGGGUIBasicGridItemWnd<WCGGGUIMonoGuildDonateReqItem> {
    public WCGGGUIWndGuildDonateReqItem(WCGGGUIMonoGuildDonateReqItem _wnd)
        : base(_wnd) {
    }

    #region data

    private WCGGuildDonateReqInfo _m_gdriDonateReqInfo = null;

    /// <summary>
    /// Only the player-icon click of the own-request view is wired; the content view hides the
    /// donate buttons for the viewer's own request in any case.
    /// </summary>
    private WCGGGUIWndGuildDonateReqContent _m_wSelfDonateReq    = null;
    private WCGGGUIWndGuildDonateReqContent _m_wOtherDonateReq   = null;

    #endregion

    #region callback

    public System.Action<long> onClickPlayerIcon;
    public System.Action<long> onClickDonate;
    #endregion


    #region 属性


    public long donateReqId {
        // These getters return 0 until a request is set, so an empty cell matches a lookup for id
        // 0.
        get { return (null == _m_gdriDonateReqInfo) ? 0 : _m_gdriDonateReqInfo.reqId; }
    }
    public long uId {
        get { return (null == _m_gdriDonateReqInfo) ? 0 : _m_gdriDonateReqInfo.reqPlayer.uId; }
    }
    public long cardId {
        get { return (null == _m_gdriDonateReqInfo) ? 0 : _m_gdriDonateReqInfo.reqCardId; }
    }
    #endregion

    // for wnd's function
    #region _onxxx

    protected override void _onShowWnd() {
    }

    protected override void _onHideWnd() { }

    protected override void _onReset() {
        if (null != _m_wSelfDonateReq) { _m_wSelfDonateReq.resetWnd(); }
        if (null != _m_wOtherDonateReq) { _m_wOtherDonateReq.resetWnd(); }
    }

    protected override void _onDiscard() {
        if (null != _m_wSelfDonateReq)  { _m_wSelfDonateReq.discard(); }
        _m_wSelfDonateReq = null;

        if (null != _m_wOtherDonateReq) { _m_wOtherDonateReq.discard(); }
        _m_wOtherDonateReq = null;
    }

    protected override void _onWndInitDone() {
        if (null == wnd) { return; }

        // 这里进行wnd的组合
        if (null != wnd.monoSelfDonateReq) { 
            _m_wSelfDonateReq = new WCGGGUIWndGuildDonateReqContent(wnd.monoSelfDonateReq);
            _m_wSelfDonateReq.onClickPlayerIcon += _onClickPlayerIcon;
        }
        if (null != wnd.monoOtherDonateReq) { 
            _m_wOtherDonateReq = new WCGGGUIWndGuildDonateReqContent(wnd.monoOtherDonateReq);
            _m_wOtherDonateReq.onClickPlayerIcon += _onClickPlayerIcon;
            _m_wOtherDonateReq.onClickDonate += _onClickDonateButton;
        }

        onClickPlayerIcon = null;
        onClickDonate = null;
    }
    #endregion



    // for api
    #region common api

    public void setDonateReqInfo(WCGGuildDonateReqInfo _donateReqInfo) {
        _m_gdriDonateReqInfo = _donateReqInfo;
        if (null == _donateReqInfo) { return; }

        // Picks the view by the request's isPlayerSelf flag, showing that view before filling it
        // and hiding the other.
        if (_donateReqInfo.isPlayerSelf) {
            if (null != _m_wSelfDonateReq) { 
                _m_wSelfDonateReq.showWnd();
                _m_wSelfDonateReq.setDonateReqInfo(_donateReqInfo);
            }
            if (null != _m_wOtherDonateReq) { _m_wOtherDonateReq.hideWnd(); }
        }
        else {
            if (null != _m_wSelfDonateReq) { _m_wSelfDonateReq.hideWnd(); }
            if (null != _m_wOtherDonateReq) {
                _m_wOtherDonateReq.showWnd();
                _m_wOtherDonateReq.setDonateReqInfo(_donateReqInfo);
            }
        }
    }

    public WCGGGUIWndGuildDonateReqContent getDonateReq() {
        if (null == _m_gdriDonateReqInfo) { return null; }

        // Unlike setDonateReqInfo, this decides by asking WCGPlayerMgr about the requester's uId.
        // It also switches which view is visible before returning it.
        if (WCGSingleton<WCGPlayerMgr>.instance.isPlayerSelf(_m_gdriDonateReqInfo.reqPlayer.uId)) {
            if (null != _m_wOtherDonateReq) { _m_wOtherDonateReq.hideWnd(); }
            if (null != _m_wSelfDonateReq) { _m_wSelfDonateReq.showWnd(); }

            return _m_wSelfDonateReq;
        }
        else {
            if (null != _m_wSelfDonateReq) { _m_wSelfDonateReq.hideWnd(); }
            if (null != _m_wOtherDonateReq) { _m_wOtherDonateReq.showWnd(); }

            return _m_wOtherDonateReq;
        }
    }

    #endregion

    // for innerDo
    #region innerDo



    private void _onClickPlayerIcon(long _uId) {
        if (null != onClickPlayerIcon) { onClickPlayerIcon(_uId); }
    }
    private void _onClickDonateButton(long _reqId) {
        if (null != onClickDonate) { onClickDonate(_reqId); }
    }
    #endregion



    #region 动画处理

    public void playTaskItemHide(System.Action _doAction) {
        // With no wnd the method returns without calling _doAction.
        if (null == wnd) { return; }

        // Without an animator the action runs at once. With one, the action is scheduled after
        // hide_anim_time, or after 0.5 when that value is not positive, e.g. hide_anim_time 0
        // gives 0.5.
        if (null == wnd.anim) {
            if (null != _doAction) { _doAction(); }
        }
        else {
            wnd.anim.Play("donate_req_hide");
            if (null != _doAction) {
                ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(_doAction), wnd.hide_anim_time > 0 ? wnd.hide_anim_time : 0.5f);
            }
        }
    }
    public void playTaskItemShow() {
        if (null == wnd.anim) { return; }

        wnd.anim.Play("donate_req_show");
    }

    public static int CompareTo(WCGGGUIWndGuildDonateReqItem _src, WCGGGUIWndGuildDonateReqItem _other) {
        // Orders by reqTime, earliest first; both items must already have a request set, because
        // the field is read without a null check.
        var ret = _src._m_gdriDonateReqInfo.reqTime.CompareTo(_other._m_gdriDonateReqInfo.reqTime);
        return ret;
    }
    #endregion
}
