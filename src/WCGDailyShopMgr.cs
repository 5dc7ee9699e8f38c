/*
 * Keeps the daily shop's goods list and refresh deadline, filled from server goods data.
 * refreshShopInfo and refreshShopGoodsList replace this state and then fire onShopInfoChg or
 * onShopGoodsListChg. refreshShopGoodsByGoodsInfo updates one entry found by sid and fires
 * onShopGoodsInfoChg with it. Listeners read the new state through the properties after each
 * event.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 每日商店数据管理
/// </summary>
public class WCGDailyShopMgr : WCGSingleton<WCGDailyShopMgr>
{
    /// <summary>
    /// 商店信息改变时触发 已读ShopInfo
    /// </summary>
    public System.Action onShopInfoChg;

    /// <summary>
    /// 商店列表改变的时候触发 已读ShopGoodsList
    /// </summary>
    public System.Action onShopGoodsListChg;

    /// <summary>
    /// 商品单个商品改变时触发
    /// </summary>
    public System.Action<WCGShopGoodsInfo> onShopGoodsInfoChg;
    
    private List<WCGShopGoodsInfo> _m_lShopGoodsList;
    private long _m_lCountdownTime; //商店刷新结束时间
    private bool _m_bIsHaveFlashIcon;//Goods是否需要刷新

    public WCGDailyShopMgr()
    {
        _m_lShopGoodsList = new List<WCGShopGoodsInfo>();
    }

    public List<WCGShopGoodsInfo> dailyShopGoodsList
    {
        get { return _m_lShopGoodsList; }
    }
    /// <summary>
    /// 商店刷新结束时间
    /// </summary>
    public long CountdownTime
    {
        get
        {
            return _m_lCountdownTime;
        }
    }
    /// <summary>
    /// Goods是否需要刷新
    /// </summary>
    public bool IsHaveFlashIcon
    {
        get 
        {
            return _m_bIsHaveFlashIcon;
        }
    }

    private void clearAll()
    {
        _m_lShopGoodsList.Clear();
    }

    public void refreshShopInfo(long _countdownTime,bool _isHaveFlashIcon)
    {
        // Adds the received countdown to the whole seconds since startup, so CountdownTime is a
        // point on the realtimeSinceStartup clock. A countdown of 3600 received at 120.7 gives
        // 3720, and the time left is CountdownTime minus the current realtimeSinceStartup.
        _m_lCountdownTime = _countdownTime + (long)UnityEngine.Time.realtimeSinceStartup;
        _m_bIsHaveFlashIcon = _isHaveFlashIcon;
        if (onShopInfoChg != null)
        {
            onShopInfoChg();
        }
    }

    //刷新日常商店数据
    public void refreshShopGoodsList(List<Common.ZALSALIO_PlayerGoodsInfo> _goodsList)
    {
        // The old list is emptied first so the new goods replace it rather than append to it; null
        // entries are skipped.
        clearAll();

        WCGShopGoodsInfo tDShopGoodsData = null;
        Common.ZALSALIO_PlayerGoodsInfo tMallGoodsData = null;
        for(int i = 0;i < _goodsList.Count;i++)
        {
            tMallGoodsData = _goodsList[i];
            if(tMallGoodsData == null)
            {
                continue;
            }

            tDShopGoodsData = new WCGShopGoodsInfo(tMallGoodsData);
            _m_lShopGoodsList.Add(tDShopGoodsData);
        }

        if (onShopGoodsListChg != null)
        {
            onShopGoodsListChg();
        }
    }

    /// <summary>
    /// 刷新某个商品
    /// </summary>
    /// <param name="_goodsInfo">GoodsInfo</param>
    public void refreshShopGoodsByGoodsInfo(Common.ZALSALIO_PlayerGoodsInfo _goodsInfo)
    {
        // Goods whose sid is not in the current list are ignored and fire no event. A found entry
        // is updated in place, so its position in the list does not change.
        WCGShopGoodsInfo tShopGoodsInfo = getShopGoosInfoBySid(_goodsInfo.getSId());
        if (null == tShopGoodsInfo)
        {
            return;
        }

        tShopGoodsInfo.refreshData(_goodsInfo);

        if (onShopGoodsInfoChg != null)
        {
            onShopGoodsInfoChg(tShopGoodsInfo);
        }
    }

    /// <summary>
    /// 通过SID获取每日商品信息
    /// </summary>
    /// <param name="_sid">商品SID</param>
    /// <returns></returns>
    public WCGShopGoodsInfo getShopGoosInfoBySid(long _sid)
    {
        // List.Find returns the first match, or null when no entry has this sid.
        return _m_lShopGoodsList.Find((info) => { return info.sId == _sid; });
    }

    /// <summary>
    /// 通过GoodsId取得商品信息
    /// </summary>
    public WCGShopGoodsInfo getShopGoodsInfoByGoodsId(long _goodsId)
    {
        // Entries without a goodsRefObj never match.
        return _m_lShopGoodsList.Find((info) => { return info.goodsRefObj != null && info.goodsRefObj.id == _goodsId; });
    }
}
