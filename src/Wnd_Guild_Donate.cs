/*
 * Unity UI windows for guild card donations. The main window shows the donation request grid, the
 * player's daily donation points against their level's cap, and the request button with its
 * cooldown countdown. The log window shows a scrollable list of past donations, and the notice
 * window shows a card chip with the entries collected for it. Each top-level window registers
 * message handlers on show and drops them on hide, apart from the quit-guild handler, which lasts
 * from init until discard. The countdown polls the guild's remaining cooldown on every UPDATE
 * message, stops once it reaches zero, and restarts when a cooldown-change message arrives.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Main donation window, reached through the shared instance. The getter re-creates the instance
/// only if the static field has become null.
/// </summary>
public class WCGGGUIWndGuildDonate : _AWCGGGUIBasicWnd<WCGGGUIMonoGuildDonate> {
    // sub wnd
    public WCGGGUIWndGuildDonateReqGrid _m_wDonateReqGrid;

    // for update 
    private long _m_lLastLeftSendDonateReqRemain = 0;
    /// <summary>
    /// Set when the cooldown reaches zero so polling stops. Show and the cooldown-change message
    /// clear it.
    /// </summary>
    private bool _m_bIsStopTimeUpdate = false;

    public WCGGGUIWndGuildDonate() : base(GarvaFen.EALUIWndLayer.NORMAL) {
    }
    private static WCGGGUIWndGuildDonate _g_instance = new WCGGGUIWndGuildDonate();
    public static WCGGGUIWndGuildDonate instance {
        get {
            if (null == _g_instance) {
                _g_instance = new WCGGGUIWndGuildDonate();
            }
            return _g_instance;
        }
    }


#region override
    /// <summary>
    /// These three overrides tell the base class which asset, object name and resource core to load
    /// the window's view from.
    /// </summary>
    protected override string _monoAssetPath {
        get { return WCGGGUIMonoGuildDonate.assetPath; }
    }
    protected override string _monoObjName {
        get { return WCGGGUIMonoGuildDonate.objName; }
    }
    protected override GarvaFen.ALResourceCore _resourceCore {
        get { return WCGGameResCore.instance; }
    }
    /// <summary>
    /// Every handler registered here has a matching removal in _onHideWnd. The resource event uses
    /// a C# event, so an unpaired += would run _onResourceCountChg twice after the window is shown
    /// again.
    /// </summary>
    protected override void _onShowWnd() {
        WinMsg.RegisterMsg(WinMsgType.ON_RET_GUILD_DONATE_REQ_LIST, _onRetGuildDonateReqList);
        WinMsg.RegisterMsg(WinMsgType.ON_UPDATE_GUILD_DONATE_REQ, _onGuildDonateReqUpdate);
        WinMsg.RegisterMsg(WinMsgType.ON_RET_GUILD_DONATE_LOG, _onRetGuildDonateLog);
        WinMsg.RegisterMsg(WinMsgType.ON_PLAYER_PARAM_CHANGE, _onPlayerInfoChg);
        WinMsg.RegisterMsg(WinMsgType.UPDATE, _update);
        WinMsg.RegisterMsg(WinMsgType.ON_SEND_GUILD_DONATE_REQ, _onSendGuildDonateReq);
        WinMsg.RegisterMsg(WinMsgType.ON_GUILD_SEND_DONATE_REQ_CD_CHG, _onSendGuildDonateCDChange);      
        WCGSingleton<WCGPlayerResourceMgr>.instance.onResourceCountChg += _onResourceCountChg;
        WinMsg.RegisterMsg(WinMsgType.ON_REMOVE_GUILD_DONATE_REQ, _onRemoveDuildDonateReq);
        WinMsg.RegisterMsg(WinMsgType.CARD_ATLAS_CHIP_CHG, _onCardChipChanged);
        
        if (null != _m_wDonateReqGrid) {
            _m_wDonateReqGrid.showWnd();
        }
        // Countdown state is reset before the refresh so the next UPDATE redraws the timer from
        // scratch.
        _m_lLastLeftSendDonateReqRemain = 0;
        _m_bIsStopTimeUpdate = false;
        _refreshWindow();
    }
    /// <summary>
    /// Removes exactly the handlers added in _onShowWnd. ON_QUIT_GUILD is left attached because its
    /// lifetime runs from init until discard.
    /// </summary>
    protected override void _onHideWnd() {
        WinMsg.UnregisterMsg(WinMsgType.ON_RET_GUILD_DONATE_REQ_LIST, _onRetGuildDonateReqList);
        WinMsg.UnregisterMsg(WinMsgType.ON_UPDATE_GUILD_DONATE_REQ, _onGuildDonateReqUpdate);
        WinMsg.UnregisterMsg(WinMsgType.ON_RET_GUILD_DONATE_LOG, _onRetGuildDonateLog);
        WinMsg.UnregisterMsg(WinMsgType.ON_PLAYER_PARAM_CHANGE, _onPlayerInfoChg);
        WinMsg.UnregisterMsg(WinMsgType.UPDATE, _update);
        WinMsg.UnregisterMsg(WinMsgType.ON_SEND_GUILD_DONATE_REQ, _onSendGuildDonateReq);
        WinMsg.UnregisterMsg(WinMsgType.ON_GUILD_SEND_DONATE_REQ_CD_CHG, _onSendGuildDonateCDChange); 
        WCGSingleton<WCGPlayerResourceMgr>.instance.onResourceCountChg -= _onResourceCountChg;
        WinMsg.UnregisterMsg(WinMsgType.ON_REMOVE_GUILD_DONATE_REQ, _onRemoveDuildDonateReq);
        WinMsg.UnregisterMsg(WinMsgType.CARD_ATLAS_CHIP_CHG, _onCardChipChanged);
    }
    protected override void _onReset() {
        if (null != _m_wDonateReqGrid) {
            _m_wDonateReqGrid.resetWnd();
        }
    }
    protected override void _onDiscard() {
        if (null != _m_wDonateReqGrid) {
            _m_wDonateReqGrid.discard();
        }
        _m_wDonateReqGrid = null;

        // ON_QUIT_GUILD is removed only here. It was registered at init, so the grid is still
        // cleared if the player leaves the guild while this window is hidden.
        WinMsg.UnregisterMsg(WinMsgType.ON_QUIT_GUILD, _onQuitGuild);
    }
    /// <summary>
    /// Runs once the view is loaded. The request grid wrapper exists only if the view has a grid,
    /// which is why every later use checks it for null.
    /// </summary>
    protected override void _onWndInitDone() {
        if (null == wnd) { return; }

        if (null != wnd.monoDonateReqGrid) {
            _m_wDonateReqGrid = new WCGGGUIWndGuildDonateReqGrid(wnd.monoDonateReqGrid);
        }
        GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnDonateLog, _onClickDonateLogButton);
        GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnReqDonate, _onClickReqDonateButton);
        
        WinMsg.RegisterMsg(WinMsgType.ON_QUIT_GUILD, _onQuitGuild);
    }
#endregion

#region sub func
    private void _refreshWindow() {

        // The request list is refilled only while the window is shown. The point label and the
        // button state are updated in either case.
        if (null != _m_wDonateReqGrid && isShow) {
            _m_wDonateReqGrid.setDonateReqList();
        }
        _showDonatePoint();

        // The button's enabled state and the disabled overlay are opposite results of the same
        // guild check. _onSendGuildDonateReq repeats this pair.
        GarvaFen.ALUGUICommon.setButtonEnable(wnd.btnReqDonate, WCGSingleton<WCGGuildMgr>.instance.guild.isCanSendDonateReq());
        GarvaFen.ALUGUICommon.setGameObjEnable(wnd.disableReqDonateShow, !WCGSingleton<WCGGuildMgr>.instance.guild.isCanSendDonateReq());
    }

    private void _showDonatePoint() {
        long maxPoint = 0;
        // The cap comes from the level table row for the player's current LEVEL. With no row the
        // cap shows as 0. The label template gets the current GUILD_DONATE_POINT balance and this
        // cap, for example 30 and 100.
        WCGExplevelRefObj expLevelRef = WCGSingleton<WCGRefCoreMgr>.instance.expLevelMap.getRef(WCGSingleton<WCGPlayerMgr>.instance.playerInfo[EWCGPlayerParam.LEVEL]);
        if (null != expLevelRef) {
            maxPoint = expLevelRef.daily_donate_point_max_num;
        }
        GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtDonatePoint, WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*guild_donate_daily_point", 
            WCGSingleton<WCGPlayerResourceMgr>.instance.getValue(EWCGCurrency.GUILD_DONATE_POINT), maxPoint));

    }

    private void _onCardChipChanged(params object[] objs) {
        // The card id is the third payload element and must be a boxed long for the cast to
        // succeed. The loop does not stop at the first match because several requests can name the
        // same card, and each one is re-evaluated and redrawn.
        long cardId = (long)objs[2];
        List<WCGGuildDonateReqInfo> reqInfoList = WCGSingleton<WCGGuildMgr>.instance.guild.donateReqList;
        for (int i = 0; i < reqInfoList.Count; i++) {
            WCGGuildDonateReqInfo reqInfo = reqInfoList[i];
            if (null == reqInfo || reqInfo.reqCardId != cardId) {
                continue;
            }
            reqInfo.refreshDonateReqState();
            _m_wDonateReqGrid.refreshItem(reqInfo);
        }
    }

    /// <summary>
    /// Turns seconds into HH:MM:SS. For example, 3725 gives 3725/3600 = 1, (3725%3600)/60 = 2 and
    /// 3725%60 = 5, so "01:02:05". Hours are not wrapped, so 90000 gives "25:00:00". A hidden
    /// window or a value of zero or less leaves the label unchanged.
    /// </summary>
    private void _setCountdownTimeView(long _time) {
        if (null == wnd || !isShow || _time <= 0) {
            return;
        }

        GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtReqDonateCDTime, string.Format("{0:D2}:{1:D2}:{2:D2}", _time / 60 / 60, _time % (60 * 60) / 60, _time % 60));
    }
  

#endregion

#region msg handle
    private void _onRetGuildDonateReqList(params object[] _objs) {
        _refreshWindow();
    }
    private void _onGuildDonateReqUpdate(params object[] _objs) {
        // Payload element 0 is the changed request, and only its row is redrawn.
        WCGGuildDonateReqInfo reqInfo = (WCGGuildDonateReqInfo)_objs[0];
        if (null == reqInfo) {
            return;
        }
        if (null != _m_wDonateReqGrid) {
            _m_wDonateReqGrid.refreshItem(reqInfo);
        }
    }
    private void _onRetGuildDonateLog(params object[] _objs) {
        // Payload element 0 is the request id as a boxed long. It is resolved through the guild
        // data, then that row and its card progress are redrawn.
        WCGGuildDonateReqInfo reqInfo = WCGSingleton<WCGGuildMgr>.instance.guild.getDonateReqInfoByReqId((long)_objs[0]);
        if (null == reqInfo) {
            return;
        }
        if (null != _m_wDonateReqGrid) {
            _m_wDonateReqGrid.refreshItem(reqInfo);
            _m_wDonateReqGrid.refreshCardProgress(reqInfo);
        }
    }
    private void _onPlayerInfoChg(params object[] _objs) {
        if (null == wnd) {
            return;
        }
        _showDonatePoint();
    }
    /// <summary>
    /// This event fires for every currency. Only a change to the donation point balance redraws the
    /// label.
    /// </summary>
    private void _onResourceCountChg(EWCGCurrency _type, long _srcValue, long _nowValue) {
        if (_type == EWCGCurrency.GUILD_DONATE_POINT) {
            _showDonatePoint();
        }
    }

    /// <summary>
    /// Called on every UPDATE message. When the cooldown reaches zero, polling stops without
    /// writing to the label, so the label keeps the last positive time it showed.
    /// </summary>
    private void _update(object[] _objs) {
        if (_m_bIsStopTimeUpdate) {
            return;
        }

        if (WCGSingleton<WCGGuildMgr>.instance.guild.leftSendDonateReqCDTime <= 0) {
            _m_bIsStopTimeUpdate = true;
            return;
        }
        // If the remaining time stays at 120 for many frames, the label is formatted only once.
        if (WCGSingleton<WCGGuildMgr>.instance.guild.leftSendDonateReqCDTime != _m_lLastLeftSendDonateReqRemain) {
            _m_lLastLeftSendDonateReqRemain = WCGSingleton<WCGGuildMgr>.instance.guild.leftSendDonateReqCDTime;
            _setCountdownTimeView(_m_lLastLeftSendDonateReqRemain);
        }
    }
    private void _onSendGuildDonateReq(params object[] _obj) {
        GarvaFen.ALUGUICommon.setButtonEnable(wnd.btnReqDonate, WCGSingleton<WCGGuildMgr>.instance.guild.isCanSendDonateReq());
        GarvaFen.ALUGUICommon.setGameObjEnable(wnd.disableReqDonateShow, !WCGSingleton<WCGGuildMgr>.instance.guild.isCanSendDonateReq());
    }
    /// <summary>
    /// Re-arms polling after it stopped at zero. Without this, a new cooldown would not be shown
    /// until the window is shown again.
    /// </summary>
    private void _onSendGuildDonateCDChange(params object[] _obj) {
        _m_bIsStopTimeUpdate = false;
    }
    /// <summary>
    /// Payload element 0 is the removed request's id as a boxed long.
    /// </summary>
    private void _onRemoveDuildDonateReq(params object[] _obj) {
        if (null != _m_wDonateReqGrid) {
            _m_wDonateReqGrid.onRemoveDonateReqItem((long)_obj[0]);
        }
    }
    #endregion

#region event handle
    /// <summary>
    /// Both buttons open their windows by queuing a node with the GUI queue manager rather than
    /// showing a window directly.
    /// </summary>
    private void _onClickDonateLogButton(GameObject _go) {
        WCGSingleton<WCGGUIQueueMgr>.instance.AddNode(new WCGGUIWndQueueGuildDonateLogNode());
    }
    private void _onClickReqDonateButton(GameObject _go) {
        WCGSingleton<WCGGUIQueueMgr>.instance.AddNode(new WCGGUIQueueDonateSelectCardNode());
    }

    /// <summary>
    /// Leaving the guild clears every row from the request grid.
    /// </summary>
    private void _onQuitGuild(params object[] _objs) {
        if (null != _m_wDonateReqGrid) {
            _m_wDonateReqGrid.clearAll();
        }
    }
    #endregion
}

/// <summary>
/// Donation log window. Nothing in this class calls refreshWindow. The list fills only when other
/// code calls it while the window is shown.
/// </summary>
public class WCGGGUIWndGuildDonateLog : _AWCGGGUIBasicWnd<WCGGGUIMonoGuildDonateLog> {

    // sub wnd
    public WCGGGUIWndGuildDonateLogGrid _m_wDonateReqGrid;

    public WCGGGUIWndGuildDonateLog() : base(GarvaFen.EALUIWndLayer.NORMAL) {
    }
    private static WCGGGUIWndGuildDonateLog _g_instance = new WCGGGUIWndGuildDonateLog();
    public static WCGGGUIWndGuildDonateLog instance {
        get {
            if (null == _g_instance) {
                _g_instance = new WCGGGUIWndGuildDonateLog();
            }
            return _g_instance;
        }
    }


    #region override
    protected override string _monoAssetPath {
        get { return WCGGGUIMonoGuildDonateLog.assetPath; }
    }
    protected override string _monoObjName {
        get { return WCGGGUIMonoGuildDonateLog.objName; }
    }
    protected override GarvaFen.ALResourceCore _resourceCore {
        get { return WCGGameResCore.instance; }
    }
    protected override void _onShowWnd() {
        if (null != _m_wDonateReqGrid) {
            _m_wDonateReqGrid.showWnd();
        }
    }
    protected override void _onHideWnd() {
    }
    protected override void _onReset() {
        if (null != _m_wDonateReqGrid) {
            _m_wDonateReqGrid.resetWnd();
        }
    }
    protected override void _onDiscard() {
        if (null != _m_wDonateReqGrid) {
            _m_wDonateReqGrid.discard();
        }
        _m_wDonateReqGrid = null;
    }
    /// <summary>
    /// Creates the log grid wrapper only when the view has one, and wires the close button.
    /// </summary>
    protected override void _onWndInitDone() {
        if (null == wnd) { return; }

        if (null != wnd.monoDonateLogGrid) {
            _m_wDonateReqGrid = new WCGGGUIWndGuildDonateLogGrid(wnd.monoDonateLogGrid);
        }
        GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnClose, _onClickCloseBtn);
    }

    #endregion

    #region sub func
    public void refreshWindow() {
        if (null != _m_wDonateReqGrid && isShow) {
            _m_wDonateReqGrid.setItemList(WCGSingleton<WCGGuildMgr>.instance.guild.donateLogList);
        }
    }

    #endregion

    #region msg handle


    #endregion

    #region event handle
    /// <summary>
    /// Closing goes through the queue manager's rollback, the same path as pressing Esc.
    /// </summary>
    private void _onClickCloseBtn(GameObject _go) {
        WCGSingleton<WCGGUIQueueMgr>.instance.DoUIRollBackByEsc();
    }
    #endregion
}

/// <summary>
/// Log list grid. setItemCount tells the base class how many items to show, and the base class then
/// fills each one through _refreshItemwnd by index.
/// </summary>
public class WCGGGUIWndGuildDonateLogGrid : _AWCGGGUIBasicGridSubWnd<WCGGGUIMonoGuildDonateLogItem, WCGGGUIMonoGuildDonateLogGrid, WCGGGUIWndGuildDonateLogItem> {
    private List<WCGGuildDonateLog> _m_lDonateLogList;

    public WCGGGUIWndGuildDonateLogGrid(WCGGGUIMonoGuildDonateLogGrid _containerMono)
        : base(_containerMono) {
    }

    protected override WCGGGUIWndGuildDonateLogItem _createItemWnd(WCGGGUIMonoGuildDonateLogItem _itemMono) {
        return new WCGGGUIWndGuildDonateLogItem(_itemMono);
    }
    /// <summary>
    /// An index past the end passes null. setDonateReqInfo returns at once on null, so that item
    /// keeps its earlier text. The list must already exist, which _onWndInitDone guarantees.
    /// </summary>
    protected override void _refreshItemwnd(WCGGGUIWndGuildDonateLogItem _itemWnd, int _itemIdx) {
        if (_itemIdx >= _m_lDonateLogList.Count) {
            _itemWnd.setDonateReqInfo(null);
            return;
        }
        WCGGuildDonateLog donateLog = _m_lDonateLogList[_itemIdx];
        _itemWnd.setDonateReqInfo(donateLog);
    }

    protected override void _onShowWnd() {
        
    }
    protected override void _onHideWnd() {
        
    }
    /// <summary>
    /// Reset and discard empty the stored list but do not redraw the items.
    /// </summary>
    protected override void _onReset() {
        if (null != _m_lDonateLogList) {
            _m_lDonateLogList.Clear();;
        }
    }
    protected override void _onDiscard() {
        if (null != _m_lDonateLogList) {
            _m_lDonateLogList.Clear();
        }
    }
    protected override void _onWndInitDone() {
        if (null == wnd) { return; }
        // Created at init so _refreshItemwnd can read Count before the first setItemList.
        _m_lDonateLogList = new List<WCGGuildDonateLog>();
    }

    public void setItemList(List<WCGGuildDonateLog> _logList) {
        // A null list is ignored, and the previous list and display stay as they were.
        if (null == _logList) {
            return;
        }
        // The grid keeps its own copy of the caller's list, so later changes the guild data makes
        // to it appear only after the next call to this method.
        _m_lDonateLogList = new List<WCGGuildDonateLog>(_logList);
        _refreshAllItem();
    }

    /// <summary>
    /// The item count always equals the stored list's length. The empty-state marker shows when the
    /// list is null or has no entries.
    /// </summary>
    protected void _refreshAllItem() {
        if (null == _m_lDonateLogList) {
            setItemCount(0);
        } else {
            setItemCount(_m_lDonateLogList.Count);
        }
        GarvaFen.ALUGUICommon.setGameObjEnable(wnd.goNoMark, null == _m_lDonateLogList || _m_lDonateLogList.Count == 0);
    }

    /// <summary>
    /// Turns scrolling on or off. It does nothing when the view or its scroll rect is missing.
    /// </summary>
    public void enableScrollRect(bool _isEnbale) {
        if (null == wnd || null == wnd.scrollRect) {
            return;
        }
        wnd.scrollRect.enabled = _isEnbale;
    }
}

/// <summary>
/// One log row. Its only work is filling two labels in setDonateReqInfo.
/// </summary>
public class WCGGGUIWndGuildDonateLogItem : _AWCGGGUIBasicGridItemWnd<WCGGGUIMonoGuildDonateLogItem> {
    
    public WCGGGUIWndGuildDonateLogItem(WCGGGUIMonoGuildDonateLogItem _wnd) : base(_wnd) {
    }

    #region override
    protected override void _onShowWnd() {
    }
    protected override void _onHideWnd() {
    }
    protected override void _onReset() {
    }
    protected override void _onDiscard() {
    }
    protected override void _onWndInitDone() {
        if (null == wnd) { return; }
    }
    #endregion

    #region func
    /// <summary>
    /// A null log, or a card id with no actor row, returns before any label is written, so a reused
    /// row keeps its previous content.
    /// </summary>
    public void setDonateReqInfo(WCGGuildDonateLog _donateLogInfo) {
        if (null == _donateLogInfo) {
            return;
        }
        //普通文本的填充由逻辑来处理
        WCGActorRefObj actorRef = WCGSingleton<WCGRefCoreMgr>.instance.actorMap.getRef(_donateLogInfo.cardId);
        if(null == actorRef) {
            return;
        }
        
        // The card name carries its quality color. The count goes through its own "#*XNum"
        // template before being inserted into the row template.
        string cardName = actorRef.getNameWithQualityColor();
        string str =  WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*guild_donate_log_item", _donateLogInfo.donateName, cardName, 
            WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*XNum", _donateLogInfo.count));
        GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtContent, str);
        // The time format is zero-padded month.day followed by 24-hour hour:minute, with no year.
        GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtTime, _donateLogInfo.time.ToString("MM.dd HH:mm"));
    }
#endregion

    #region msg
    #endregion
}

/// <summary>
/// Notice window. It shows one card chip item with its total count and a grid of the donation
/// entries collected for that card.
/// </summary>
public class WCGGGUIWndGuildDonateNotice : _AWCGGGUIBasicWnd<WCGGGUIMonoGuildDonateNotice> {
    // sub wnd
    private WCGGGUIWndCommonItem _m_wCardItem;
    public WCGGGUIWndGuildDonateNoticeGrid _m_wDonateNoticeGrid;

    public WCGGGUIWndGuildDonateNotice() : base(GarvaFen.EALUIWndLayer.NORMAL) {
    }
    private static WCGGGUIWndGuildDonateNotice _g_instance = new WCGGGUIWndGuildDonateNotice();
    public static WCGGGUIWndGuildDonateNotice instance {
        get {
            if (null == _g_instance) {
                _g_instance = new WCGGGUIWndGuildDonateNotice();
            }
            return _g_instance;
        }
    }


    #region override
    protected override string _monoAssetPath {
        get { return WCGGGUIMonoGuildDonateNotice.assetPath; }
    }
    protected override string _monoObjName {
        get { return WCGGGUIMonoGuildDonateNotice.objName; }
    }
    protected override GarvaFen.ALResourceCore _resourceCore {
        get { return WCGGameResCore.instance; }
    }
    protected override void _onShowWnd() {
        if (null != _m_wCardItem) {
            _m_wCardItem.showWnd();
        }
        if (null != _m_wDonateNoticeGrid) {
            _m_wDonateNoticeGrid.showWnd();
        }
    }
    protected override void _onHideWnd() {
    }
    protected override void _onReset() {
        if (null != _m_wCardItem) {
            _m_wCardItem.resetWnd();
        }
        if (null != _m_wDonateNoticeGrid) {
            _m_wDonateNoticeGrid.resetWnd();
        }
    }
    protected override void _onDiscard() {
        if (null != _m_wCardItem) {
            _m_wCardItem.discard();
        }
        _m_wCardItem = null;
        if (null != _m_wDonateNoticeGrid) {
            _m_wDonateNoticeGrid.discard();
        }
        _m_wDonateNoticeGrid = null;
    }
    /// <summary>
    /// The card item and notice grid wrappers exist only when the view provides them, so every use
    /// checks them for null.
    /// </summary>
    protected override void _onWndInitDone() {
        if (null == wnd) { return; }

        if (null != wnd.monoCardItem) {
            _m_wCardItem = new WCGGGUIWndCommonItem(wnd.monoCardItem);
        }
        if (null != wnd.monoDonateNoticeGrid) {
            _m_wDonateNoticeGrid = new WCGGGUIWndGuildDonateNoticeGrid(wnd.monoDonateNoticeGrid);
        }
        
        GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnClose, _onClickCloseBtn);
    }
    #endregion

    #region func
    //公会捐赠红点模块发来的捐赠的消息
    public void setNewsDonateNotice(WCGGuildDonateLogNotice _notice) {
        // The card item is updated even while hidden, but the grid only while shown. _notice is
        // read without a null check, and timeTag is always read below.
        if (null != _m_wCardItem) {
            _m_wCardItem.setItem(new ItemData( EWCGItemType.CARD_CHIP, _notice.cardId, _notice.totalCount), true);
        }
        if (null != _m_wDonateNoticeGrid && isShow) {
            _m_wDonateNoticeGrid.setDonateNotice(_notice.donateLogCollectList);
        }
        //请求公会捐赠红点刷新，刷新返回后执行WCGGuildMgr.refreshDonateTotalTimeTag
        WCGSingleton<WCGGuildMgr>.instance.reqRefreshDonateTotalTimeTag(_notice.timeTag);
        // The tag is also applied locally right away, so it takes effect without waiting for the
        // reply to the request above.
        WCGSingleton<WCGGuildMgr>.instance.refreshDonateTotalTimeTag(_notice.timeTag);
    }
    #endregion

    #region msg handle
    #endregion

    #region event handle
    private void _onClickCloseBtn(GameObject _go) {
        WCGSingleton<WCGGUIQueueMgr>.instance.DoUIRollBackByEsc();
    }
    #endregion
}

/// <summary>
/// Unlike the log grid, this container tracks its own item windows. It creates them on demand and
/// reuses them across calls.
/// </summary>
public class WCGGGUIWndGuildDonateNoticeGrid : _AWCGGGUIBasicSubWndContainer<WCGGGUIMonoGuildDonateNoticeItem, WCGGGUIMonoGuildDonateNoticeGrid, WCGGGUIWndGuildDonateNoticeItem> {
    private List<WCGGGUIWndGuildDonateNoticeItem> _m_lChildItemList;

    public WCGGGUIWndGuildDonateNoticeGrid(WCGGGUIMonoGuildDonateNoticeGrid _containerMono)
        : base(_containerMono) {
    }

    protected override WCGGGUIWndGuildDonateNoticeItem _createItemWnd(WCGGGUIMonoGuildDonateNoticeItem _itemMono) {
        return new WCGGGUIWndGuildDonateNoticeItem(_itemMono);
    }

    protected override void _onShowWnd() {
        
    }
    protected override void _onHideWnd() {
        
    }
    /// <summary>
    /// Reset and discard clear only the tracking list. The next setDonateNotice therefore asks
    /// addItemWnd for a new window for every entry.
    /// </summary>
    protected override void _onReset() {
        _m_lChildItemList.Clear();
    }
    protected override void _onDiscard() {
        _m_lChildItemList.Clear();
    }
    /// <summary>
    /// The list is created at init, and _onReset, _onDiscard and setDonateNotice all use it without
    /// a null check.
    /// </summary>
    protected override void _onWndInitDone() {
        if (null == wnd) { return; }
        _m_lChildItemList = new List<WCGGGUIWndGuildDonateNoticeItem>();
    }

    public void setDonateNotice(List<WCGGuildDonateLogCollect> _logCollectList) {
        if (null == _logCollectList) {
            return;
        }

        WCGGuildDonateLogCollect logCollect = null;
        WCGGGUIWndGuildDonateNoticeItem itemWnd = null;
        int useItemCnt = 0;
        // Items beyond those tracked are created and recorded. Tracked ones are shown again
        // because an earlier, shorter call may have hidden them. A null from addItemWnd skips that
        // entry and does not count it as used.
        for (int i = 0; i < _logCollectList.Count; i++) {
            logCollect = _logCollectList[i];
            if (i >= _m_lChildItemList.Count) {
                itemWnd = addItemWnd();
                if (null == itemWnd) {
                    continue;
                }
                _m_lChildItemList.Add(itemWnd);
            } else {
                itemWnd = _m_lChildItemList[i];
                itemWnd.showWnd();
            }
            itemWnd.setDonateLogCollectItem(logCollect);
            useItemCnt++;
        }
        // Hides leftover items. For example, with 5 tracked items and 3 entries, items 0 to 2 are
        // filled and items 3 and 4 are hidden.
        for (int i = useItemCnt; i < _m_lChildItemList.Count; i++) {
            _m_lChildItemList[i].hideWnd();
        }
        // Scrolling to the bottom is queued for the next frame, so it runs after the items set
        // here.
        GarvaFen.ALMonoTaskMgr.instance.addNextFrameTask(new GarvaFen.ALCommonActionMonoTask(() => {
            moveToBottom();
        }));
        
    }
}

/// <summary>
/// One notice row, filled by setDonateLogCollectItem.
/// </summary>
public class WCGGGUIWndGuildDonateNoticeItem : _AWCGGGUIBasicGridItemWnd<WCGGGUIMonoGuildDonateNoticeItem> {

    public WCGGGUIWndGuildDonateNoticeItem(WCGGGUIMonoGuildDonateNoticeItem _wnd)
        : base(_wnd) {
    }

    #region override
    protected override void _onShowWnd() {
    }
    protected override void _onHideWnd() {
    }
    protected override void _onReset() {
    }
    protected override void _onDiscard() {
    }
    protected override void _onWndInitDone() {
        if (null == wnd) { return; }
    }
    #endregion

    #region func
    /// <summary>
    /// A null entry leaves the previous text. Otherwise the row shows the donor name and the count,
    /// with the count formatted through "#*XNum".
    /// </summary>
    public void setDonateLogCollectItem(WCGGuildDonateLogCollect _info) {
        if (null == _info) {
            return;
        }
        GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtContent, WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*guild_donate_log_collect", _info.donateName, 
            WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*XNum", _info.count)));
    }
    #endregion

    #region msg
    #endregion
}
