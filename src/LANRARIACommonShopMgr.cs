/*
 * Keeps one shop's goods list, countdown deadline and flash-icon flag, built from the same server
 * goods records as the other shops, but is not a singleton itself. Refresh methods rebuild or
 * patch that state from server data and raise an Action afterwards. Lookups search the list by
 * sid, card id or goods id and return null when nothing matches. Unlike the singleton shops, a
 * goods-list refresh here empties only the list, so the countdown and the flag survive it.
 */
using System;
using System.Collections.Generic;
using Common;

/// <summary>
/// 通用商店管理器
/// </summary>
public class LANRARIACommonShopMgr {
    public Action onShopInfoChg;
    /// <summary>
    /// Receives the manager's own list instance rather than a copy, so a listener that keeps it
    /// sees later refreshes.
    /// </summary>
    public Action<List<WCGShopGoodsInfo>> onShopGoodsListChg;
    public Action<WCGShopGoodsInfo> onShopGoodsInfoChg;

    private List<WCGShopGoodsInfo> _m_lShopGoodsList;
    private long _m_lCountdownTime;
    private bool _m_bIsHaveFlashIcon;

    public LANRARIACommonShopMgr(EWCGShopType _shopType) {
        _m_lShopGoodsList = new List<WCGShopGoodsInfo>();
    }

    public List<WCGShopGoodsInfo> shopGoodsList { get { return _m_lShopGoodsList; } }
    public long CountdownTime { get { return _m_lCountdownTime; } }
    public bool IsHaveFlashIcon { get { return _m_bIsHaveFlashIcon; } }

    public void clearAll() {
        if (_m_lShopGoodsList != null) {
            _m_lShopGoodsList.Clear();
        }
        _m_lCountdownTime = 0;
        _m_bIsHaveFlashIcon = false;
    }

    public void refreshShopInfo(long _countdownTime, bool _isHaveFlashIcon) {
        // Stored as a deadline on realtimeSinceStartup, truncated to whole seconds: a countdown of
        // 60 at 10.9 gives 70.
        _m_lCountdownTime = _countdownTime + (long)(UnityEngine.Time.realtimeSinceStartup);
        _m_bIsHaveFlashIcon = _isHaveFlashIcon;
        if (onShopInfoChg != null) {
            onShopInfoChg();
        }
    }
    public void refreshShopInfo(bool _isHaveFlashIcon) {
        _m_bIsHaveFlashIcon = _isHaveFlashIcon;
        if (onShopInfoChg != null) {
            onShopInfoChg();
        }
    }

    public void refreshShopGoodsList(List<ZALSALIO_PlayerGoodsInfo> _goodsList) {
        // Only the list is emptied; the countdown and the flash flag are kept.
        if (_m_lShopGoodsList != null) {
            _m_lShopGoodsList.Clear();
        }
        WCGShopGoodsInfo tempGoodInfo = null;
        ZALSALIO_PlayerGoodsInfo tempPlayGoodInfo = null;
        for (int i = 0; i < _goodsList.Count; i++) {
            tempPlayGoodInfo = _goodsList[i];
            // Null server records are dropped rather than wrapped.
            if (tempPlayGoodInfo == null) {
                continue;
            }

            tempGoodInfo = new WCGShopGoodsInfo(tempPlayGoodInfo);
            _m_lShopGoodsList.Add(tempGoodInfo);
        }

        if (onShopGoodsListChg != null) {
            onShopGoodsListChg(_m_lShopGoodsList);
        }
    }

    public void refreshShopGoodsByGoodsInfo(ZALSALIO_PlayerGoodsInfo _goodsInfo) {
        // _goodsInfo must be non-null; an unknown sid is ignored and no event fires.
        WCGShopGoodsInfo shopGoodsInfo = getShopGoosInfoBySid(_goodsInfo.getSId());
        if (shopGoodsInfo == null) {
            return;
        }
        shopGoodsInfo.refreshData(_goodsInfo);
        if (onShopGoodsInfoChg != null) {
            onShopGoodsInfoChg(shopGoodsInfo);
        }
    }

    public WCGShopGoodsInfo getShopGoosInfoBySid(long _sid) {
        return _m_lShopGoodsList.Find(info => info.sId == _sid);
    }

    /// <summary>
    /// Scans in list order and returns the first card-chip goods whose sub_id equals the card id.
    /// Other item types never match, and null comes back when nothing does.
    /// </summary>
    public WCGShopGoodsInfo getShopGoodsInfoByCardId(long _cardId) {
        WCGShopGoodsInfo shopGoodInfo = null;
        for (int i = 0; i < _m_lShopGoodsList.Count; i++) {
            shopGoodInfo = _m_lShopGoodsList[i];
            if (shopGoodInfo == null) {
                continue;
            }
            // Each non-null entry that reaches this line needs a uniformRefObj, because it is read
            // without a check.
            if (shopGoodInfo.uniformRefObj.type == EWCGItemType.CARD_CHIP && shopGoodInfo.uniformRefObj.sub_id == _cardId) {
                return shopGoodInfo;
            }
        }
        return null;
    }

    public WCGShopGoodsInfo getShopGoodsInfoByGoodsId(long _goodsId) {
        // Returns the first match; entries that have no goods ref are passed over.
        return _m_lShopGoodsList.Find(info => info.goodsRefObj != null && info.goodsRefObj.id == _goodsId);
    }
}
