/*
 * Renders one guild donation request inside a list cell: the requester's icon, grade, time and
 * guild post, the requested card, the donation progress and the donate button state. When the mono
 * is ready it builds its child icon and item views and registers an UPDATE listener, which
 * _onDiscard removes. setDonateReqInfo stores the request and fills every widget. The refresh
 * methods let the owning item or grid redraw progress or button state later without filling the
 * rest again. Button clicks are forwarded through onClickPlayerIcon and onClickDonate with the
 * stored request's player uId or request id.
 */
using GarvaFen;
using UnityEngine;

public class WCGGGUIWndGuildDonateReqContent : _AWCGGGUIBasicGridItemWnd<WCGGGUIMonoGuildDonateReqContent> {
    public WCGGGUIWndGuildDonateReqContent(WCGGGUIMonoGuildDonateReqContent _wnd)
        : base(_wnd) { 
    }

    #region data

    /// <summary>
    /// Each child view is built only when the mono exposes the matching sub-mono, so any of them
    /// may stay null and every use is null-checked.
    /// </summary>
    private WCGGGUIWndPlayerIcon    _m_wPlayerIconWnd   = null;
    private WCGGGUIWndGradeIcon     _m_wGradeIconWnd    = null;
    private WCGGGUIWndCommonItem    _m_wCardItem        = null;

    /// <summary>
    /// Holds the last request passed to setDonateReqInfo; the click handlers read it, so while it
    /// is null both clicks do nothing.
    /// </summary>
    private WCGGuildDonateReqInfo   _m_gdriDonateReqInfo           = null;
    #endregion


    #region callback

    public System.Action<long> onClickPlayerIcon;
    public System.Action<long> onClickDonate;
    #endregion


    #region 属性

    public WCGGuildDonateReqInfo donateReqInfo { get { return _m_gdriDonateReqInfo; } }

    #endregion

    // for wnd's function
    #region _onxxx

    protected override void _onShowWnd() {
        if (null != _m_wPlayerIconWnd) { _m_wPlayerIconWnd.showWnd(); }
        if (null != _m_wGradeIconWnd)  { _m_wGradeIconWnd.showWnd();  }
        if (null != _m_wCardItem)      { _m_wCardItem.showWnd();      }

        _m_bIsStopTime = false;
        _m_fDoneDonateButtonCD = 0;
    }

    protected override void _onHideWnd() {
    }

    protected override void _onReset() {
        if (null != _m_wPlayerIconWnd) { _m_wPlayerIconWnd.resetWnd(); }
        if (null != _m_wGradeIconWnd)  { _m_wGradeIconWnd.resetWnd();  }
        if (null != _m_wCardItem)      { _m_wCardItem.resetWnd();      }
    }

    protected override void _onDiscard() {
        if (null != _m_wPlayerIconWnd) { _m_wPlayerIconWnd.discard(); }
        _m_wPlayerIconWnd = null;

        if (null != _m_wGradeIconWnd) { _m_wGradeIconWnd.discard(); }
        _m_wGradeIconWnd = null;

        if (null != _m_wCardItem) { _m_wCardItem.discard(); }
        _m_wCardItem = null;
        onClickPlayerIcon = null;
        onClickDonate = null;

        // Pairs with the RegisterMsg in _onWndInitDone so a discarded view stops receiving UPDATE
        // messages.
        WinMsg.UnregisterMsg(WinMsgType.UPDATE, _update);
    }

    protected override void _onWndInitDone() {
        if (null == wnd) { return; }

        WinMsg.RegisterMsg(WinMsgType.UPDATE, _update);

        // 这里进行wnd的组合
        if (null != wnd.monoPlayerIcon) { _m_wPlayerIconWnd = new WCGGGUIWndPlayerIcon(wnd.monoPlayerIcon); }
        if (null != wnd.monoGradeIcon) { _m_wGradeIconWnd = new WCGGGUIWndGradeIcon(wnd.monoGradeIcon); }
        if (null != wnd.monoCardItem) { _m_wCardItem = new WCGGGUIWndCommonItem(wnd.monoCardItem); }
        
        // Starts with no subscribers; the owning item adds its handlers with +=.
        onClickPlayerIcon   = null;
        onClickDonate       = null;
        ALUGUICommon.combineBtnClick(wnd.btnPlayerIcon, _onClickPlayerIconButton);
        ALUGUICommon.combineBtnClick(wnd.btnDonate, _onClickDonateButton);
    }
    #endregion



    // for api
    #region common api

    public void setDonateReqInfo(WCGGuildDonateReqInfo _donateReqInfo) {
        _m_gdriDonateReqInfo = _donateReqInfo;
        // A null request is stored but nothing is redrawn, so the widgets keep showing the
        // previous request's values.
        if (null == _donateReqInfo) { return; }

        if (null != _m_wPlayerIconWnd) {
            _m_wPlayerIconWnd.setPlayerIcon(
                _donateReqInfo.reqPlayer.icon,
                _donateReqInfo.reqPlayer.name,
                WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*uid", _donateReqInfo.reqPlayer.uId));
        }
        if (null != _m_wGradeIconWnd) {
            _m_wGradeIconWnd.setGrades(_donateReqInfo.reqPlayer.gradeId, _donateReqInfo.reqPlayer.starHoner, _donateReqInfo.reqPlayer.legeondScore);
        }

        // Chooses the time text: an overTime above 86400 is formatted by tranfromTime, otherwise
        // the request's reqTime is shown as a clock time. For example, 90000 takes the first
        // branch and exactly 86400 takes the second.
        if (_donateReqInfo.overTime > 86400) {
            ALUGUICommon.setLabelTxt(wnd.txtChatTime, WCGSingleton<WCGCharacterDetermineMgr>.instance.tranfromTime(_donateReqInfo.overTime));
        }
        else {
            ALUGUICommon.setLabelTxt(wnd.txtChatTime, _donateReqInfo.reqTime.ToString("HH:mm:ss"));
        }
        // The guild post number picks the translation key, e.g. post 2 looks up "#*GuildPost_2".
        ALUGUICommon.setLabelTxt(wnd.txtGuildPos, WCGSingleton<WCGTextTranslate>.instance.getLanguage(string.Format("#*GuildPost_{0}", _donateReqInfo.reqPlayer.guildPost)));
        _showDonateBtn(_donateReqInfo);

        
        // 这次强化成只支持传缘分卡了
        ItemData b = new ItemData(EWCGItemType.CARD_CHIP, _donateReqInfo.reqCardId, 1);
        // The card slot always shows one CARD_CHIP of reqCardId, built fresh on each call.
        if (null != _m_wCardItem) {
            _m_wCardItem.setItem(b, false);
        }
        refreshDonatePorgress(_donateReqInfo);

        // Runs last, after every label has its final text, so the resize fits the filled content.
        _fixSize();
    }

    public void refreshDonatePorgress(WCGGuildDonateReqInfo _donateReqInfo) {
        // The slider takes donateProgress directly, while the label shows count over donateMax,
        // e.g. count 3 and donateMax 10 give "3/10".
        ALUGUICommon.setSliderScale(wnd.sldProgress, _donateReqInfo.donateProgress);
        ALUGUICommon.setLabelTxt(wnd.txtProgress, string.Format("{0}/{1}", _donateReqInfo.count, _donateReqInfo.donateMax));
        refreshCardDonatePorgress(_donateReqInfo);
    }
    public void refreshCardDonatePorgress(WCGGuildDonateReqInfo _donateReqInfo) {
        WCGCardInfo card = WCGSingleton<WCGCardInfoMgr>.instance.getCardInfo(_donateReqInfo.reqCardId);
        // Without card info the owned-count label is left unchanged, but the donate button is
        // still refreshed.
        if (null == card) { _showDonateBtn(_donateReqInfo); return; }

        refreshCardDonatePorgress(_donateReqInfo, card);
    }
    public void refreshCardDonatePorgress(WCGGuildDonateReqInfo _donateReqInfo, WCGCardInfo _cardInfo) {
        // A card at FULL_LEVEL shows only its chip count; otherwise the translated text receives
        // both the owned chipNum and cardUpRef.chip_num.
        if (EWCGCradItemState.FULL_LEVEL == _cardInfo.CardState) {
            ALUGUICommon.setLabelTxt(wnd.txtHasCount, _cardInfo.chipNum);
        }
        else {
            ALUGUICommon.setLabelTxt(wnd.txtHasCount,
                   WCGSingleton<WCGTextTranslate>.instance.getLanguage(
                   "#*guild_donate_player_has_card",
                   _cardInfo.chipNum, _cardInfo.cardUpRef.chip_num));
        }
        _showDonateBtn(_donateReqInfo);
    }
    public void refreshDonateBtn(WCGGuildDonateReqInfo _donateReqInfo) {
        _showDonateBtn(_donateReqInfo);
    }

    #endregion

    // for innerDo
    #region innerDo

    private void _fixSize() {
        if (null == wnd || null == wnd.transformSizeFix) { return; }

        wnd.transformSizeFix.fixTransformSize();
    }

    private void _showDonateBtn(WCGGuildDonateReqInfo _donateReqInfo) {
        // For the viewer's own request, or in NOT_ENOUGH_QUALITY_COUNT state, both the active and
        // the disabled button are hidden. Otherwise exactly one is shown: the active button only
        // in CAN_DONATE state, the disabled one in every other state. The self check asks
        // WCGPlayerMgr about the uId rather than reading the request's isPlayerSelf flag.
        if (WCGSingleton<WCGPlayerMgr>.instance.isPlayerSelf(_donateReqInfo.reqPlayer.uId)) {
            ALUGUICommon.setGameObjEnable(wnd.btnDonate, false);
            ALUGUICommon.setGameObjEnable(wnd.btnDonateDisable, false);
        }
        else if (EWCGGuildDonateReqState.NOT_ENOUGH_QUALITY_COUNT == _donateReqInfo.state) {
            ALUGUICommon.setGameObjEnable(wnd.btnDonate, false);
            ALUGUICommon.setGameObjEnable(wnd.btnDonateDisable, false);
        }
        else {
            WCGCardInfo cardInfo = WCGSingleton<WCGCardInfoMgr>.instance.getCardInfo(_donateReqInfo.reqCardId);
            bool isCanDonate = EWCGGuildDonateReqState.CAN_DONATE == _donateReqInfo.state;

            ALUGUICommon.setGameObjEnable(wnd.btnDonate, isCanDonate);
            ALUGUICommon.setGameObjEnable(wnd.btnDonateDisable, !isCanDonate);
        }
    }

    private void _onClickPlayerIconButton(GameObject _go) {
        if (null == _m_gdriDonateReqInfo) { return; }

        if (null != onClickPlayerIcon) {
            onClickPlayerIcon(_m_gdriDonateReqInfo.reqPlayer.uId);
        }
    }
    private void _onClickDonateButton(GameObject _go) {
        if (null == _m_gdriDonateReqInfo) { return; }

        if (null != onClickDonate) {
            // Passes the request id, not the card id; the grid looks the request up again before
            // sending anything.
            onClickDonate(_m_gdriDonateReqInfo.reqId);
        }

        _startDonateButtonClickCD();
    }

    private long _m_fDoneDonateButtonCD = 0;
    private long _m_lLeftCDTime = 0;
    private bool _m_bIsStopTime = false;

    private void _startDonateButtonClickCD() {
    }

    private void _update(object[] _objs) {
    }

    private void _showDisabelDonateButton(bool _isCanClick) {
        ALUGUICommon.setGameObjEnable(wnd.btnDonateCD, _isCanClick);
    }

    #endregion
}
