/*
 * Lays out the recharge-channel goods as reusable item windows and turns item clicks into SDK
 * purchase calls. On show it rebuilds from the recharge manager's goods list, reusing existing
 * item windows by index and hiding any extras. Single-goods updates then find the visible item
 * with the same game goods id and redraw only that item. The item list is created at init and
 * cleared on discard, so the refresh methods need init to have run.
 */
using GarvaFen;
using System.Collections.Generic;

public class WCGGGUIWndRechargeShopGoodsGrid : _AWCGGGUIBasicSubWndContainer<WCGGGUIMonoRechargeShopGoodsItem, WCGGGUIMonoRechargeShopGoodsGrid, WCGGGUIWndRechargeShopGoodsItem>
{
    /// <summary>
    /// Index i holds the window for the i-th goods of the last rebuild; hidden leftovers from
    /// longer lists stay in it.
    /// </summary>
    List<WCGGGUIWndRechargeShopGoodsItem> _m_lGoodsItemWndList; // 商品子窗口
    

    public WCGGGUIWndRechargeShopGoodsGrid(WCGGGUIMonoRechargeShopGoodsGrid _containerMono) : base(_containerMono) { }

    /// <summary>
    /// 创建子窗口的接口函数
    /// </summary>
    /// <returns></returns>
    override protected WCGGGUIWndRechargeShopGoodsItem _createItemWnd(WCGGGUIMonoRechargeShopGoodsItem _itemMono)
    {
        return new WCGGGUIWndRechargeShopGoodsItem(_itemMono);
    }

    /// <summary>
    /// 窗口销毁要执行的代码
    /// </summary>
    override protected void _onDiscard()
    {
        _m_lGoodsItemWndList = null;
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
    override protected void _onShowWnd()
    {
        _refreshWidnow();
    }

    /// <summary>
    /// 窗口初始化完毕执行的代码
    /// </summary>
    override protected void _onWndInitDone()
    {
        _m_lGoodsItemWndList = new List<WCGGGUIWndRechargeShopGoodsItem>();
    }

    private void _refreshWidnow()
    {
        if (wnd == null) { return; }
        List<LANRARIARechargeGoodsInfo> _goodsInfoList = WCGSingleton<WCGRechargeShopMgr>.instance.getGoodsListBuyChannel(EWCGRechargeGoodsChannelType.RECHARGE);
        WCGGGUIWndRechargeShopGoodsItem _goodsItemWnd = null;
        LANRARIARechargeGoodsInfo _goodsInfo = null;
        int _needRefreshCount = 0;
        for (int i = 0; i < _goodsInfoList.Count; i++)
        {
            _goodsInfo = _goodsInfoList[i];
            if (i >= _m_lGoodsItemWndList.Count)
            {
                // New windows get the click handler once, when created, so reused windows keep a
                // single subscription.
                _goodsItemWnd = addItemWnd();
                if (_goodsItemWnd == null) { continue; }
                _m_lGoodsItemWndList.Add(_goodsItemWnd);
                _goodsItemWnd.onClickGoodsItem += _onClickGoodsItem;
            }
            else
            {
                _goodsItemWnd = _m_lGoodsItemWndList[i];
            }
            _goodsItemWnd.showWnd();
            _goodsItemWnd.setGoodsInfo(_goodsInfo);
            _needRefreshCount++;
        }

        // Hides windows beyond the current goods count instead of destroying them. For example, 5
        // windows and 3 goods hide indices 3 and 4.
        for (int i = _needRefreshCount; i < _m_lGoodsItemWndList.Count; i++)
        {
            _m_lGoodsItemWndList[i].hideWnd();
        }
    }

    /// <summary>
    /// 单个商品刷新
    /// </summary>
    /// <param name="_goodInfo"></param>
    public void refreshWidnow(LANRARIARechargeGoodsInfo _goodInfo)
    {
        if (_goodInfo == null) { return; }
        WCGGGUIWndRechargeShopGoodsItem _goodsItemWnd = _getGoodsItemWnd(_goodInfo);
        if (_goodsItemWnd != null) { _goodsItemWnd.setGoodsInfo(_goodInfo); }
    }

    private WCGGGUIWndRechargeShopGoodsItem _getGoodsItemWnd(LANRARIARechargeGoodsInfo _goodInfo)
    {
        WCGGGUIWndRechargeShopGoodsItem _goodsItemWnd = null;
        for (int i = 0; i < _m_lGoodsItemWndList.Count; i++)
        {
            _goodsItemWnd = _m_lGoodsItemWndList[i];
            // Hidden windows may still hold goods from an earlier, longer list, so they are
            // skipped and can't match a stale entry.
            if (_goodsItemWnd == null || !_goodsItemWnd.isShow) { continue; }
            if (_goodsItemWnd.gameGoodsId == _goodInfo.gameGoodsId)
            {
                return _goodsItemWnd;
            }
        }
        return null;
    }

    private void _onClickGoodsItem(LANRARIARechargeGoodsInfo _goodsInfo)
    {
        // Sold-out goods are ignored. Otherwise the config's price, gem count, goods id, name, SDK
        // goods id and extend parameter 0 go to the pay manager, with the recharge manager's
        // callback for the result.
        if (_goodsInfo == null || _goodsInfo.isSoldOut) { return; }
        WCGSingleton<WCGSDKAPIPayMgr>.instance.buy(_goodsInfo.goodsInfoCfg.recharge_price,
            _goodsInfo.goodsInfoCfg.gem_count.ToString(),
            _goodsInfo.goodsInfoCfg.game_goods_id.ToString(),
            _goodsInfo.goodsInfoCfg.goods_name,
            _goodsInfo.goodsInfoCfg.sdkGoodsId,
            _goodsInfo.getExtendParam(0),
            WCGSingleton<WCGRechargeShopMgr>.instance.onBuyCallBack);
    }
}
