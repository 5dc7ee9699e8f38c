/*
 * Keeps the list of guild donation request cells in step with the guild manager's donateReqList.
 * setDonateReqList walks that list and either updates the cell whose reqId matches or adds a new
 * one. It then orders the cells by request time and scrolls to the bottom on the next frame. Each
 * created cell is wired to handlers here that open player details or send a donate request through
 * the guild, player and UI-queue managers. _m_lChildItemList mirrors the cells and drives lookup,
 * sorting and removal.
 */
using System.Collections.Generic;
using GarvaFen;

public class WCGGGUIWndGuildDonateReqGrid :
    _AWCGGGUIBasicSubWndContainer<WCGGGUIMonoGuildDonateReqItem, WCGGGUIMonoGuildDonateReqGrid, WCGGGUIWndGuildDonateReqItem> {
    public WCGGGUIWndGuildDonateReqGrid(WCGGGUIMonoGuildDonateReqGrid _containerMono)
        : base(_containerMono) {
    }

    #region data

    /// <summary>
    /// Created in _onWndInitDone; _refreshItem returns early while it is null, and _createItemWnd
    /// adds every new cell to it.
    /// </summary>
    private List<WCGGGUIWndGuildDonateReqItem> _m_lChildItemList = null;

    #endregion

    // for wnd's function
    #region _onxxx

    protected override WCGGGUIWndGuildDonateReqItem _createItemWnd(WCGGGUIMonoGuildDonateReqItem _itemMono) {
        var donateItem = new WCGGGUIWndGuildDonateReqItem(_itemMono);
        if (null != donateItem) {
            donateItem.onClickPlayerIcon += _onClickPlayerIcon;
            donateItem.onClickDonate += _onDoDonateCard;
            _m_lChildItemList.Add(donateItem);
        }

        return donateItem;
    }

    protected override void _onShowWnd() {
        // Each show reads the guild's full request list again.
        setDonateReqList();
    }

    protected override void _onHideWnd() {
    }

    protected override void _onReset() {
        _m_lChildItemList.Clear();
    }

    protected override void _onDiscard() {
        _m_lChildItemList.Clear();
    }

    protected override void _onWndInitDone() {
        if (null == wnd) { return; }

        _m_lChildItemList = new List<WCGGGUIWndGuildDonateReqItem>();
    }
    #endregion



    // for api
    #region common api

    public void setDonateReqList() {
        // Without a guild nothing is touched, so the existing cells stay as they were.
        if (false == WCGSingleton<WCGGuildMgr>.instance.HasGuild()) { return; }

        List<WCGGuildDonateReqInfo> donateReqList = WCGSingleton<WCGGuildMgr>.instance.guild.donateReqList;
        // Cells are only added or updated here; a cell whose request is gone from donateReqList
        // stays until onRemoveDonateReqItem takes it out.
        for (int i = 0; i < donateReqList.Count; ++i) {
            _refreshItem(donateReqList[i]);
        }


        sortAllItem();
        // 进行一下skip的操作，延长一帧
        ALMonoTaskMgr.instance.addNextFrameTask(new ALCommonActionMonoTask(() => { moveToBottom(); }));
    }
    
    public void refreshItem(WCGGuildDonateReqInfo _donateReqInfo) {
        _refreshItem(_donateReqInfo);
    }
    public void refreshCardProgress(WCGGuildDonateReqInfo _donateReqInfo) {
        WCGCardInfo card = WCGSingleton<WCGCardInfoMgr>.instance.getCardInfo(_donateReqInfo.reqCardId);
        if (null == card) { return; }

        for (int i = 0; i < _m_lChildItemList.Count; ++i) {
            var item = _m_lChildItemList[i];
            if (null == item) { continue; }
            // The request's own cell is skipped. Other cells asking for the same reqCardId get
            // their owned-count text redrawn from the same card info.
            if (_donateReqInfo.reqId == item.donateReqId) { continue; }
            if (_donateReqInfo.reqCardId != item.cardId) { continue; }

            var donateReq = item.getDonateReq();
            if (null == donateReq) { continue; }

            donateReq.refreshCardDonatePorgress(_donateReqInfo, card);
        }
    }

    public void onRemoveDonateReqItem(long _reqId) {
        WCGGGUIWndGuildDonateReqItem temp = _getDonateReqItem(_reqId);
        if (null == temp) { return; }

        // The cell leaves the list and is discarded only when the hide callback runs, so until
        // then it can still be found by reqId.
        temp.playTaskItemHide(() => {
            if (null != temp) {
                _m_lChildItemList.Remove(temp);
                temp.discard();
            }
        });
    }

    public void sortAllItem() {
        // Sorts by ascending reqTime, so requests at 10:05 and 10:01 end up with 10:01 at index 0.
        // SetSiblingIndex then copies that order onto the transforms, which puts the newest
        // request at the bottom, where moveToBottom scrolls.
        _m_lChildItemList.Sort(WCGGGUIWndGuildDonateReqItem.CompareTo);
        var item = null as WCGGGUIWndGuildDonateReqItem;
        for (int i = 0; i < _m_lChildItemList.Count; ++i) {
            item = _m_lChildItemList[i];
            if (null == item || null == item.wnd) { continue; }

            item.wnd.transform.SetSiblingIndex(i);
        }
    }
    #endregion



    #region innerDo

    // Item list
    protected void _refreshItem(WCGGuildDonateReqInfo _donateReqInfo) {
        if (null == _m_lChildItemList) { return; }

        var item = _getDonateReqItem(_donateReqInfo.reqId);
        // A reqId that is not yet shown gets a new cell and a next-frame scroll; a known reqId is
        // updated in place and replays its show animation.
        if (null == item) {
            item = addItemWnd();
            if (null == item) { return; }
            item.setDonateReqInfo(_donateReqInfo);

            // 进行一下skip的操作，延长一帧
            ALMonoTaskMgr.instance.addNextFrameTask(new ALCommonActionMonoTask(() => {
                moveToBottom();
            }));
        }
        else {
            item.setDonateReqInfo(_donateReqInfo);
            item.playTaskItemShow();
        }
    }

    protected WCGGGUIWndGuildDonateReqItem _getDonateReqItem(long _reqId) {
        if (null == _m_lChildItemList) { return null; }

        var item = null as WCGGGUIWndGuildDonateReqItem;
        for (int i = 0; i < _m_lChildItemList.Count; ++i) {
            item = _m_lChildItemList[i];
            if (null == item) { continue; }

            // Linear match on reqId; cells without a request report id 0.
            if (item.donateReqId == _reqId) {
                return item;
            }
        }

        return null;
    }

    #endregion


    #region callback

    private void _onDoDonateCard(long _reqId) {
        // Reads the guild manager's current request rather than the cell's copy, and sends the
        // donate request only when isPlayerCanDonate(true) passes.
        var req = WCGSingleton<WCGGuildMgr>.instance.getDonateReqInfo(_reqId);
        if (null == req) { return; }

        if (false == req.isPlayerCanDonate(true))
        {return; }

        WCGSingleton<WCGGuildMgr>.instance.reqDoGuildDonate(_reqId, req.reqCardId);
    }

    private void _onClickPlayerIcon(long _uId) {
        // A cached player opens the member detail view through the UI queue; otherwise only a
        // lookup request is sent and nothing opens here.
        var gMember = WCGSingleton<WCGOtherPlayerMgr>.instance.getOtherPlayer(_uId);
        if (null != gMember) {
            WCGSingleton<WCGGUIQueueMgr>.instance.AddNode(
                new WCGGUIAddQueueGuildMemberDetailNode(gMember));
        }
        else {
            WCGSingleton<WCGOtherPlayerMgr>.instance.reqLookUpOtherPlayerInfo(_uId);
        }
    }
    #endregion
}
