/*
 * Manages the guide shop's goods grid: one item window per goods, slot locking by player level,
 * and the click flow for buying. refreshShopGoodsList rebuilds all windows and then applies slot
 * locks from the shop grid config for the player's level. refreshShopGoodsData and
 * refreshShopGoodsPrice update existing windows in place. Clicking a goods shows a sold message,
 * buys zero-priced non-server goods at once, or queues a buy goods node.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 商城格子集合
/// </summary>
public class WCGGGUIWndShopGrid : _AWCGGGUIBasicSubWndContainer<WCGGGUIMonoShopGoodsItem, WCGGGUIMonoShopGrid, WCGGGUIWndShopGoodsItem>
{
    /// <summary>
    /// Holds the windows in display order; a window's index here decides whether its slot is
    /// locked.
    /// </summary>
    List<WCGGGUIWndShopGoodsItem> _m_lShopGoodsItemList; // 商品格子列表
    EWCGShopType _m_eShopType = EWCGShopType.GUIDE;      // 商店类型
    int _m_iUnlockGridNum = -1;   // 解锁的格子数

    public WCGGGUIWndShopGrid(WCGGGUIMonoShopGrid _containerMono) : base (_containerMono) { }

    /// <summary>
    /// 创建子窗口的接口函数
    /// </summary>
    /// <returns></returns>
    override protected WCGGGUIWndShopGoodsItem _createItemWnd(WCGGGUIMonoShopGoodsItem _itemMono)
    {
        // Each window gets _onClickGoods as its click callback.
        WCGGGUIWndShopGoodsItem wnd = new WCGGGUIWndShopGoodsItem(_itemMono, _onClickGoods);
        return wnd;
    }

    /// <summary>
    /// 窗口销毁要执行的代码
    /// </summary>
    override protected void _onDiscard()
    {
        _m_lShopGoodsItemList = null;
    }

    /// <summary>
    /// 窗口隐藏执行的代码
    /// </summary>
    override protected void _onHideWnd() { }

    /// <summary>
    /// 重置窗口修改过的数据部分 1.mono的子窗口可以不用理会
    /// </summary>
    override protected void _onReset() { }

    /// <summary>
    /// 窗口显示执行的代码
    /// </summary>
    override protected void _onShowWnd() { }

    /// <summary>
    /// 窗口初始化完毕执行的代码
    /// </summary>
    override protected void _onWndInitDone()
    {
        _m_lShopGoodsItemList = new List<WCGGGUIWndShopGoodsItem>();
    }

    // 点击商品按键事件
    private void _onClickGoods(WCGShopGoodsInfo _goodsInfo)
    {
        if (_goodsInfo == null) { return; }
        if (_goodsInfo.isSold)
		{
			WCGPMesMgr.instance.showOneBtnMes(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*shopgoodsissold"), WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*ok"), null);
			return;
		}
        WCGShopGoodsPriceInfo _priceInfo = _goodsInfo.getGoodsPriceInfo(1);
        // Only goods whose item type is not SERVER_GOODS and whose getGoodsPriceInfo(1) has num 0
        // skip the dialog. They get a one-unit buy sent straight to the server.
        if (_goodsInfo.uniformRefObj.type != EWCGItemType.SERVER_GOODS && _priceInfo != null && _priceInfo.num == 0)//在此排除一下服务器物品
        {
            WCGSingleton<WCGShopProtocolMgr>.instance.sendBuyGoods(_goodsInfo.shopType, _goodsInfo.sId, 1);
            return;
        }
        // Every other goods is handed to the UI queue as a buy goods node.
        WCGSingleton<WCGGUIQueueMgr>.instance.AddNode(new WCGGUIAddQueueBuyGoodsNode(_goodsInfo));
    }


    /// <summary>
    /// 获取格子的开放格子数
    /// </summary>
    /// <param name="_level"></param>
    private int _getGridUnlockNum(int _level)
    {
        WCGShopGridRefObj _shopGridRefObj = WCGSingleton<WCGRefCoreMgr>.instance.shopGridMap.getRef((int)_m_eShopType);
        if (_shopGridRefObj == null)
        {
            return -1;
        }

        WCGShopGridUnlockNum _unlockObj = null;
        // Walks from the last entry backwards and returns the grid_num of the first entry whose
        // min_level the player has reached, so entries are expected in ascending level order. With
        // entries (1,3), (10,6), (20,9), level 15 gives 6, and a level below every entry gives 0.
        // -1 means there is no config for this shop type.
        for (int i = _shopGridRefObj.unlock_player_lv_grid.Count - 1; i > -1; i--)
        {
            _unlockObj = _shopGridRefObj.unlock_player_lv_grid[i];
            if (_unlockObj == null) { continue; }
            if (_level >= _unlockObj.min_level)
            {
                return _unlockObj.grid_num;
            }
        }
        return 0;
    }

    /// <summary>
    /// 根据格子数获取格子的开放等级
    /// </summary>
    /// <param name="_num"></param>
    /// <returns></returns>
    private int _getGridUnlockLevel(int _num)
    {
        WCGShopGridRefObj _shopGridRefObj = WCGSingleton<WCGRefCoreMgr>.instance.shopGridMap.getRef((int)_m_eShopType);
        if (_shopGridRefObj == null)
        {
            return 0;
        }

        WCGShopGridUnlockNum _unlockObj = null;
        // Returns the min_level of the first entry whose grid_num reaches slot _num. With the
        // entries above, slot 7 gives 20. A slot beyond every entry, or a missing config, gives 0.
        for (int i = 0; i < _shopGridRefObj.unlock_player_lv_grid.Count; i++)
        {
            _unlockObj = _shopGridRefObj.unlock_player_lv_grid[i];
            if (_unlockObj == null) { continue; }
            if (_num <= _unlockObj.grid_num)
            {
                return _unlockObj.min_level;
            }
        }
        return 0;
    }

    /// <summary>
    /// 刷新商店商品列表
    /// </summary>
    /// <param name="_shopGoodsInfoList"></param>
    public void refreshShopGoodsList(List<WCGShopGoodsInfo> _shopGoodsInfoList)
    {
        _m_iUnlockGridNum = -1;
        _m_lShopGoodsItemList.Clear();
        clearAll();
        // A null or empty list leaves the grid empty and asks the server for the list again.
        if (_shopGoodsInfoList == null || _shopGoodsInfoList.Count == 0)
        {
            WCGSingleton<WCGShopProtocolMgr>.instance.sendReqShopGoodsListInfo(_m_eShopType);
            return;
        }

        WCGGGUIWndShopGoodsItem _shopGoodsItem = null;
        WCGShopGoodsInfo _goodsInfo = null;
        for (int i = 0; i < _shopGoodsInfoList.Count; i++)
        {
            _goodsInfo = _shopGoodsInfoList[i];
            // Null goods and failed window creation are skipped, so window positions can shift
            // relative to the input list.
            if (_goodsInfo == null) { continue; }
            _shopGoodsItem = addItemWnd();
            if (_shopGoodsItem == null) { continue; }
            _shopGoodsItem.setGoodsInfo(_goodsInfo);
            _m_lShopGoodsItemList.Add(_shopGoodsItem);
        }

        // Locks are applied after all windows exist, because they depend on each window's index.
        refreshShopGridInfo();
    }

    /// <summary>
    /// 刷新商品信息
    /// </summary>
    /// <param name="_goodsInfo"></param>
    public void refreshShopGoodsData(WCGShopGoodsInfo _goodsInfo)
    {
        if (_goodsInfo == null) { return; }
        // Matches on sid and updates only the first window found; goods not in the current grid
        // are ignored.
        var wnd = _m_lShopGoodsItemList.Find(goods => goods.sid == _goodsInfo.sId);
        if (wnd != null) { wnd.setGoodsInfo(_goodsInfo); }
    }

    /// <summary>
    /// 商品价格刷新
    /// </summary>
    public void refreshShopGoodsPrice()
    {
        WCGGGUIWndShopGoodsItem _shopGoodsItem = null;
        for (int i = 0; i < _m_lShopGoodsItemList.Count; i++)
        {
            _shopGoodsItem = _m_lShopGoodsItemList[i];
            if (_shopGoodsItem == null) { continue; }
            _shopGoodsItem.refreshGoodsPrice();
        }
    }

    /// <summary>
    /// 刷新商店格子等级解锁情况
    /// </summary>
    public void refreshShopGridInfo()
    {
        int _gridNum = _getGridUnlockNum((int)WCGSingleton<WCGPlayerMgr>.instance.playerInfo[EWCGPlayerParam.LEVEL]);
        if (_gridNum == _m_iUnlockGridNum && _m_lShopGoodsItemList != null) { return; }

        WCGGGUIWndShopGoodsItem _shopGoodsItem = null;
        for (int i = 0; i < _m_lShopGoodsItemList.Count; i++)
        {
            _shopGoodsItem = _m_lShopGoodsItemList[i];
            if (_shopGoodsItem == null) { continue; }
            // A result of -1 (no config) opens every slot; otherwise slot i is open when i <
            // _gridNum. For example, 6 open slots and 9 goods lock indices 6 to 8, each labelled
            // with the unlock level for slot number i + 1.
            if (_gridNum == -1 || i < _gridNum)
            {
                _shopGoodsItem.refreshGoodsUnlock(true, 0);
            }
            else
            {
                _shopGoodsItem.refreshGoodsUnlock(false, _getGridUnlockLevel(i + 1));
            }
        }
    }
}
