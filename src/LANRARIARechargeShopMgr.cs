/*
 * Holds one recharge goods entry per downloaded goods config and keeps their purchase limits in
 * step with the server. init must run after the goods config manager reports a successful
 * download. Limit replies then arrive through onRetLimitedGoods for many goods or through
 * onRetUpdateGoodsRechargeLimit for one, and only the single-goods path raises onGoodsInfoUpdate.
 * The two req methods send recharge requests, and each goods entry also calls
 * reqRechargeShopGoodsLimit when its reset timer runs out.
 */
using System;
using System.Collections.Generic;
using Common;

/// <summary>
/// 充值商店管理器
/// </summary>
public class WCGRechargeShopMgr : WCGSingleton<WCGRechargeShopMgr> {
    /// <summary>
    /// Reset to null by clearAll, which drops every subscriber; the UI has to subscribe again
    /// afterwards.
    /// </summary>
    public Action<LANRARIARechargeGoodsInfo> onGoodsInfoUpdate;

    private List<LANRARIARechargeGoodsInfo> _m_lRechargeGoodsList;
    private bool _m_bIsInit;

    public WCGRechargeShopMgr() {
        _m_lRechargeGoodsList = new List<LANRARIARechargeGoodsInfo>();
        _m_bIsInit = false;
        onGoodsInfoUpdate = null;
        tempGoodsList = new List<LANRARIARechargeGoodsInfo>();
    }

    /// <summary>
    /// A shared result buffer that getGoodsListBuyChannel reuses on each call.
    /// </summary>
    private List<LANRARIARechargeGoodsInfo> tempGoodsList;

    public void clearAll() {
        _m_lRechargeGoodsList.Clear();
        _m_bIsInit = false;
        onGoodsInfoUpdate = null;
        tempGoodsList.Clear();
    }

    /// <summary>
    /// Does nothing before the goods configs are downloaded. Calling init twice adds every config
    /// a second time, because the list is not cleared first.
    /// </summary>
    public void init() {
        // The download check applies only before the first successful init; once _m_bIsInit is
        // true, later calls skip it.
        if (!_m_bIsInit && !WCGSingleton<WCGPHPGoodsConfigMgr>.instance.isDownloadSuc) {
            return;
        }

        _m_bIsInit = true;
        List<WCGPHPGameGoodsInfoConfig> infoCfgList = WCGSingleton<WCGPHPGoodsConfigMgr>.instance.goodsInfoCfgList;
        WCGPHPGameGoodsInfoConfig infoCfg = null;
        for (int i = 0; i < infoCfgList.Count; i++) {
            infoCfg = infoCfgList[i];
            if (infoCfg == null) {
                continue;
            }
            // Each new entry registers its own UPDATE handler in its constructor.
            _m_lRechargeGoodsList.Add(new LANRARIARechargeGoodsInfo(infoCfg));
        }
    }

    public List<LANRARIARechargeGoodsInfo> getGoodsListBuyChannel(EWCGRechargeGoodsChannelType _channelType) {
        // Clearing the shared buffer also empties the list returned by the previous call, so
        // callers that keep a result must copy it.
        tempGoodsList.Clear();
        LANRARIARechargeGoodsInfo tempGoodInfo = null;
        for (int i = 0; i < _m_lRechargeGoodsList.Count; i++) {
            tempGoodInfo = _m_lRechargeGoodsList[i];
            if (tempGoodInfo == null) {
                continue;
            }

            // Keeps only the entries whose config channel equals _channelType, in list order.
            if (tempGoodInfo.goodsInfoCfg.goodsChannel == _channelType) {
                tempGoodsList.Add(tempGoodInfo);
            }
        }

        return tempGoodsList;
    }

    public LANRARIARechargeGoodsInfo getRechargeGoodsInfo(long _goodsId) {
        LANRARIARechargeGoodsInfo tempGoodInfo = null;
        for (int i = 0; i < _m_lRechargeGoodsList.Count; i++) {
            tempGoodInfo = _m_lRechargeGoodsList[i];
            // Returns the first entry whose config game_goods_id matches, or null when none does.
            if (tempGoodInfo == null || tempGoodInfo.goodsInfoCfg.game_goods_id != _goodsId) {
                continue;
            }

            return tempGoodInfo;
        }
        return null;
    }

    public void onBuyCallBack(bool _isSuccess) {
    }

    public void onRetLimitedGoods(List<ZALSALIO_RechargedLimitGood> _goodsList) {
        if (_goodsList == null) {
            return;
        }
        ZALSALIO_RechargedLimitGood tempLimitGoods = null;
        LANRARIARechargeGoodsInfo tempGoodInfo = null;
        for (int i = 0; i < _goodsList.Count; i++) {
            tempLimitGoods = _goodsList[i];
            if (tempLimitGoods == null) {
                continue;
            }
            // Limits for goods ids that init did not load are skipped.
            tempGoodInfo = getRechargeGoodsInfo(tempLimitGoods.getGoodId());
            if (tempGoodInfo == null) {
                continue;
            }
            // No event is raised on this bulk path.
            tempGoodInfo.updateBuyLimitInfo(tempLimitGoods);
        }
    }

    public void onRetUpdateGoodsRechargeLimit(ZALSALIO_RechargedLimitGood _goods) {
        if (_goods == null) {
            return;
        }
        LANRARIARechargeGoodsInfo goodInfo = getRechargeGoodsInfo(_goods.getGoodId());
        if (goodInfo == null) {
            return;
        }
        goodInfo.updateBuyLimitInfo(_goods);

        if (onGoodsInfoUpdate != null) {
            // Raised only when the goods id matched a loaded entry.
            onGoodsInfoUpdate(goodInfo);
        }
    }

    public void reqRechargeShopGoodsLimit() {
        WCGGSClientListener.sendMsgByLog(WCGGSWriter_021_RechargeOp.make_001_ReqLimitedGoods());
    }

    public void reqQueryUnRechargedOrder() {
        WCGGSClientListener.sendMsgByLog(WCGGSWriter_021_RechargeOp.make_002_ReqQueryUnRechargedOrder());
    }
}
