/*
 * Holds the item windows of the daily shop grid plus a list of them used to find items by goods. A
 * list refresh empties the grid and builds one item per non-null goods entry from the daily shop
 * manager. A single-goods refresh updates the item whose id matches, and a price refresh walks
 * every tracked item. Clicking a sold goods shows a message; other goods open the buy scene.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

public class WCGGGUIWndDailyShopGrid : _ATALUGUISubWndBasicContainer<WCGGGUIMonoShopGoodsItem, WCGGGUIMonoDailyShopGrid, WCGGGUIWndShopGoodsItem>
{
    /// <summary>
    /// Created in _onWndInitDone and set to null in _onDiscard; the refresh methods dereference it,
    /// so they need init done and no discard since.
    /// </summary>
    private List<WCGGGUIWndShopGoodsItem> _m_lShopGoodsItemList;
    #region 基本方法，可以覆盖实现
    public WCGGGUIWndDailyShopGrid(WCGGGUIMonoDailyShopGrid _containerMono)
        : base(_containerMono)
    {

    }

    protected override WCGGGUIWndShopGoodsItem _createItemWnd(WCGGGUIMonoShopGoodsItem _itemMono)
    {
        WCGGGUIWndShopGoodsItem itemWnd = new WCGGGUIWndShopGoodsItem(_itemMono, _onClickGoods);
        return itemWnd;
    }

    protected override void _onDiscard()
    {
        _m_lShopGoodsItemList = null;
    }

    protected override void _onHideWnd()
    {

    }

    protected override void _onReset()
    {

    }

    protected override void _onShowWnd()
    {

    }

    protected override void _onWndInitDone()
    {
        _m_lShopGoodsItemList = new List<WCGGGUIWndShopGoodsItem>();
    }
    #endregion

    #region 操作返回事件
    private void _onClickGoods(WCGShopGoodsInfo _goodsInfo)
    {
        if (_goodsInfo == null)
            return;
        if (_goodsInfo.isSold)
        {
            WCGPMesMgr.instance.showOneBtnMes(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*shopgoodsissold"), WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*ok"), null);
            return;
        }
        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneBuyGoods>.instance.EnterScene(_goodsInfo);
    }
    #endregion

    #region 信息刷新
    /// <summary>
    /// 刷新商品列表数据
    /// </summary>
    public void refreshDailyShopGoodsListData()
    {
        // Both the tracked list and the container are emptied first, so a refresh rebuilds instead
        // of appending. A missing or empty goods list leaves the grid empty and asks the server
        // for the daily list.
        _m_lShopGoodsItemList.Clear();
        clearAll();
        List<WCGShopGoodsInfo> goodsInfoList = WCGSingleton<WCGDailyShopMgr>.instance.dailyShopGoodsList;
        if (goodsInfoList == null || goodsInfoList.Count == 0)
        {
            WCGSingleton<WCGShopProtocolMgr>.instance.sendReqShopGoodsListInfo(EWCGShopType.DAILY);
            return;
        }
        WCGGGUIWndShopGoodsItem goodsItem = null;
        for (int i = 0; i < goodsInfoList.Count; ++i)
        {
            if (goodsInfoList[i] == null)
                continue;
            goodsItem = addItemWnd();
            // Null goods and items that addItemWnd fails to create are skipped, so the tracked
            // list may be shorter than the goods list.
            if (goodsItem == null)
                continue;
            goodsItem.setGoodsInfo(goodsInfoList[i]);
            _m_lShopGoodsItemList.Add(goodsItem);
        }
    }

    public void refreshDailyShopGoodsData(WCGShopGoodsInfo _goodsInfo)
    {
        if (_goodsInfo == null)
            return;
        // Matches the item's sid to the goods' sId; only the first match is updated, and goods
        // with no item on show are ignored.
        WCGGGUIWndShopGoodsItem goodsItem = _m_lShopGoodsItemList.Find(goods => goods.sid == _goodsInfo.sId);
        if(goodsItem!=null)
        {
            goodsItem.setGoodsInfo(_goodsInfo);
        }
    }

    /// <summary>
    /// 刷新商品价格
    /// </summary>
    public void refreshDailyShopGoodsPrice()
    {
        WCGGGUIWndShopGoodsItem goods = null;
        for(int i=0;i<_m_lShopGoodsItemList.Count;++i)
        {
            goods = _m_lShopGoodsItemList[i];
            if (goods == null)
                continue;
            goods.refreshGoodsPrice();
        }
    }

    #endregion
}
