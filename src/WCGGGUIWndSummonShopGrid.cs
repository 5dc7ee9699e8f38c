/*
 * A grid container for the summon shop that builds one goods cell per entry of the box shop
 * manager's goods list and keeps its own list of those cells for lookup. refreshShopGoodsListData
 * clears both the tracked list and the container, then rebuilds from the manager.
 * refreshShopGoodsData finds a cell by sId and updates it in place, and refreshAllShopGoodsPrice
 * recomputes every tracked cell's price. Clicking a cell either warns that the goods are sold or
 * queues the buy-confirm step through the UI queue.
 */
using System.Collections.Generic;
using GarvaFen;

//------------------------------------------------------------------------
// 文件作用：
//      怪兽商店grid
//------------------------------------------------------------------------
public class WCGGGUIWndSummonShopGrid :
    _AWCGGGUIBasicSubWndContainer<WCGGGUIMonoSummonShopGoodsItem,
                                  WCGGGUIMonoSummonShopGrid,
                                  WCGGGUIWndSummonShopGoodsItem>
{
    #region 构造&析构

    public WCGGGUIWndSummonShopGrid(WCGGGUIMonoSummonShopGrid _containerMono)
        : base(_containerMono)
    {
    }
    #endregion

    #region 成员变量

    /// <summary>
    /// Created in _onWndInitDone and nulled on discard, so the refresh and lookup methods need init
    /// to have run first.
    /// </summary>
    private List<WCGGGUIWndSummonShopGoodsItem> _m_lShopGoodsItemList;

    #endregion

    #region 公共函数

    protected override WCGGGUIWndSummonShopGoodsItem _createItemWnd(WCGGGUIMonoSummonShopGoodsItem _itemMono)
    {
        // Every cell gets _onClickGoods as its click delegate, so all clicks come back to this
        // grid.
        return new WCGGGUIWndSummonShopGoodsItem(_itemMono, _onClickGoods);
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
        _m_lShopGoodsItemList = new List<WCGGGUIWndSummonShopGoodsItem>();
    }

    private void _onClickGoods(WCGShopGoodsInfo _goodsInfo)
    {
        if ((_goodsInfo == null))
        {
            return;
        }

        if (_goodsInfo.isSold)
        {
            WCGPMesMgr.instance.showOneBtnMes(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*shopgoodsissold"),
                WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*ok"), null);
            return;
        }
        WCGSingleton<WCGGUIQueueMgr>.instance.AddNode(new WCGGUIAddQueueSummonShopConfirmBuy(_goodsInfo));
    }

    #endregion

    #region 供工具窗口使用

    /// <summary>
    /// 刷新全部
    /// </summary>
    public void refreshShopGoodsListData()
    {
        if (null == wnd)
        {
            return;
        }

        // Both the tracked list and the container are cleared before rebuilding, so afterwards
        // they hold the same cells, apart from any null items skipped below.
        _m_lShopGoodsItemList.Clear();
        clearAll();

        WCGGGUIWndSummonShopGoodsItem _tGoodsItem = null;
        WCGShopGoodsInfo _tGoodsInfo = null;
        for (int i = 0; i < WCGSingleton<WCGBoxShopMgr>.instance.shopGoodsList.Count; i++)
        {
            _tGoodsInfo = WCGSingleton<WCGBoxShopMgr>.instance.shopGoodsList[i];
            if (_tGoodsInfo == null)
            {
                // Null entries in the manager list get no cell, so a cell's position can differ
                // from its goods' list index.
                continue;
            }

            _tGoodsItem = addItemWnd();
            if (_tGoodsItem == null)
            {
                continue;
            }

            _tGoodsItem.setGoodsInfo(_tGoodsInfo);
            _m_lShopGoodsItemList.Add(_tGoodsItem);
        }
    }

    /// <summary>
    /// 刷新单个商品
    /// </summary>
    /// <param name="_goodsInfo"></param>
    public void refreshShopGoodsData(WCGShopGoodsInfo _goodsInfo)
    {
        if (_goodsInfo == null)
        {
            return;
        }

        // Goods that have no cell on screen get no update; the data is dropped.
        WCGGGUIWndSummonShopGoodsItem _goodsItemWnd = getBoxShopGoodsItem(_goodsInfo.sId);
        if (_goodsItemWnd != null)
        {
            _goodsItemWnd.setGoodsInfo(_goodsInfo);
        }
    }

    /// <summary>
    ///  刷新全部的物品价格
    /// </summary>
    public void refreshAllShopGoodsPrice()
    {
        WCGGGUIWndSummonShopGoodsItem _goodsWnd = null;
        for (int i = 0; i < _m_lShopGoodsItemList.Count; i++)
        {
            _goodsWnd = _m_lShopGoodsItemList[i];
            if (_goodsWnd == null)
            {
                continue;
            }

            _goodsWnd.refreshGoodsPrice();
        }
    }


    /// <summary>
    /// 按sId获取物品Wnd
    /// </summary>
    /// <param name="_sId"></param>
    /// <returns></returns>
    public WCGGGUIWndSummonShopGoodsItem getBoxShopGoodsItem(long _sId)
    {
        WCGGGUIWndSummonShopGoodsItem _tShopGoodsWnd = null;
        for (int i = 0; i < _m_lShopGoodsItemList.Count; i++)
        {
            _tShopGoodsWnd = _m_lShopGoodsItemList[i];
            if (_tShopGoodsWnd == null)
            {
                continue;
            }

            // The first match wins, so with duplicate sIds the later cells are never returned.
            if (_tShopGoodsWnd.sId == _sId)
            {
                return _tShopGoodsWnd;
            }
        }

        return null;
    }

    #endregion
}
