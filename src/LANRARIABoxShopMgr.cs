/*
 * Holds the client-side box shop state: a list of goods wrapped from server goods records, an
 * absolute countdown deadline and a flash-icon flag. Server data comes in through the refresh
 * methods, which rebuild or patch that state and then raise the matching Action so listeners can
 * redraw. The lookups search the same list by sid, tab id or goods id and return null when nothing
 * matches.
 */
using System;
using System.Collections.Generic;
using Common;

/// <summary>
/// 宝箱商店管理器
/// </summary>
public class WCGBoxShopMgr : WCGSingleton<WCGBoxShopMgr> {
    /// <summary>
    /// Each refresh checks these for null before invoking, because calling an Action with no
    /// listener attached would throw.
    /// </summary>
    public Action onShopInfoChg;
    public Action onShopGoodsListChg;
    public Action<WCGShopGoodsInfo> onShopGoodsInfoChg;

    private List<WCGShopGoodsInfo> _m_lShopGoodsList;
    /// <summary>
    /// A deadline on the realtimeSinceStartup clock in whole seconds, not a remaining duration.
    /// </summary>
    private long _m_lCountdownTime;
    private bool _m_bIsHaveFlashIcon;
    /// <summary>
    /// Cleared when the server reports a zero countdown; clearAll leaves it untouched.
    /// </summary>
    private bool _m_bIsRefreshShop = false;

    public WCGBoxShopMgr() {
        _m_lShopGoodsList = new List<WCGShopGoodsInfo>();
    }

    public List<WCGShopGoodsInfo> shopGoodsList { get { return _m_lShopGoodsList; } }
    public long CountdownTime { get { return _m_lCountdownTime; } }
    public bool IsHaveFlashIcon { get { return _m_bIsHaveFlashIcon; } }
    public bool IsRefreshShop { get { return _m_bIsRefreshShop; } }

    public void clearAll() {
        if (_m_lShopGoodsList != null) {
            _m_lShopGoodsList.Clear();
        }
        _m_lCountdownTime = 0;
        _m_bIsHaveFlashIcon = false;
    }

    public void refreshShopInfo(long _countdownTime, bool _isHaveFlashIcon) {
        if (_countdownTime == 0) {
            _m_bIsRefreshShop = false;
        }
        // Example: a countdown of 3600 at realtimeSinceStartup 120.7 stores 3600 + 120 = 3720,
        // because the cast drops the fraction.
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
        // This also zeroes the countdown and the flash flag, so shop info that arrived before the
        // list is undone; send shop info after the list.
        clearAll();
        WCGShopGoodsInfo tempGoodInfo = null;
        ZALSALIO_PlayerGoodsInfo tempPlayGoodInfo = null;
        for (int i = 0; i < _goodsList.Count; i++) {
            tempPlayGoodInfo = _goodsList[i];
            // Null records are skipped, so the lookups below meet no null entry that came in by
            // this path.
            if (tempPlayGoodInfo == null) {
                continue;
            }

            tempGoodInfo = new WCGShopGoodsInfo(tempPlayGoodInfo);
            _m_lShopGoodsList.Add(tempGoodInfo);
        }

        if (onShopGoodsListChg != null) {
            onShopGoodsListChg();
        }
    }

    public void refreshShopGoodsByGoodsInfo(ZALSALIO_PlayerGoodsInfo _goodsInfo) {
        // _goodsInfo must be non-null; an sid that is not in the list returns without raising
        // onShopGoodsInfoChg.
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
        // A linear scan that returns the first entry with that sid, or null.
        return _m_lShopGoodsList.Find(info => info.sId == _sid);
    }

    /// <summary>
    /// The goods on the box shop tab slot of that box type (tab id = box type value).
    /// </summary>
    public WCGShopGoodsInfo getGoodsByBoxType(EWCGBoxType _boxType) {
        return _m_lShopGoodsList.Find(info => info.tabId == (int)_boxType);
    }

    public WCGShopGoodsInfo getShopGoodsInfoByGoodsId(long _goodsId) {
        // Entries without a goods ref are passed over rather than dereferenced.
        return _m_lShopGoodsList.Find(info => info.goodsRefObj!=null && info.goodsRefObj.id == _goodsId);
    }
}
