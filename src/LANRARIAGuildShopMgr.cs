/*
 * Holds the guild shop's goods list, countdown deadline and flash-icon flag, filled from server
 * goods records and exposed to the UI through three Action callbacks. refreshShopGoodsList
 * rebuilds the list, refreshShopGoodsByGoodsInfo patches one entry by sid, and refreshShopInfo
 * updates the timer and the flag. Each raises its Action only when a listener is attached. Lookups
 * by sid or goods id return the first match or null.
 */
using System;
using System.Collections.Generic;
using Common;
/// <summary>
/// 工会商店管理器
/// </summary>
public class WCGGuildShopMgr : WCGSingleton<WCGGuildShopMgr> {
    public Action onShopInfoChg;
    public Action onShopGoodsListChg;
    public Action<WCGShopGoodsInfo> onShopGoodsInfoChg;

    private List<WCGShopGoodsInfo> _m_lShopGoodsList;
    private long _m_lCountdownTime;
    private bool _m_bIsHaveFlashIcon;

    public WCGGuildShopMgr() {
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
        // Turns the remaining seconds into a deadline on realtimeSinceStartup; compare
        // CountdownTime against the same clock to get the time left.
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
        // This resets the countdown and the flash flag too, so shop info received before the list
        // is lost.
        clearAll();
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
            onShopGoodsListChg();
        }
    }

    public void refreshShopGoodsByGoodsInfo(ZALSALIO_PlayerGoodsInfo _goodsInfo) {
        // An sid that is not in the list is ignored and no event fires; _goodsInfo itself must be
        // non-null.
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

    public WCGShopGoodsInfo getShopGoodsInfoByGoodsId(long _goodsId) {
        // Goods without a goods ref never match.
        return _m_lShopGoodsList.Find(info => info.goodsRefObj != null && info.goodsRefObj.id == _goodsId);
    }
}
