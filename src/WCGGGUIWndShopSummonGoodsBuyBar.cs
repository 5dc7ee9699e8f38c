/*
 * Shows a shared purchase dialog for box or summon goods. Init creates the price display and
 * random-reward grid when the prefab provides them, and wires close and buy. OpenBoxGoodsBuyWnd
 * shows the dialog, then fills the name, the box sub-prefab chosen by quality, the goods-state
 * badge and the reward grid, and finally prices one unit. Pricing stores the price info and caches
 * whether the player can afford it, and the buy click reads that cached flag. Box and badge
 * sub-prefabs are reused when they still match the new goods; otherwise the old one is discarded
 * and a new one loads, appearing in its load callback.
 */
using GarvaFen;
using UnityEngine;

/// <summary>
/// 道具购买量UI信息
/// </summary>
public class WCGGGUIWndShopSummonGoodsBuyBar : _AWCGGGUIBasicWnd<WCGGGUIMonoShopSummonGoodsBuyBar>
{
    /// <summary>
    /// 箱子道具
    /// </summary>
    private WCGGGUIBoxSubPrefab _m_dBoxItem;
    /// <summary>
    /// 物品状态Prefab
    /// </summary>
    private WCGGGUIGoodsStateSubPrefab _m_wGoodsStateSubPrefab;
    /// <summary>
    /// 资源价格展示面板
    /// </summary>
    private WCGGGUIWndCommonPlayerResItem _m_wResPriceWnd;
    /// <summary>
    /// 商品信息
    /// </summary>
    private WCGShopGoodsInfo _m_sgiGoodsInfo;
    /// <summary>
    /// 商品价格信息
    /// </summary>
    private WCGShopGoodsPriceInfo _m_wGoodsPriceInfo;
    /// <summary>
    /// 随机格子Wnd
    /// </summary>
    private WCGGGUIWndShopBoxGoodsRandomGrid _m_wRandomGrid;
    /// <summary>
    /// 是否购买量是否足够(只有转蛋具有该属性)
    /// </summary>
    private bool _m_bIsEnough;

    /// <summary>
    /// Built when the class is first used; the getter only rebuilds it if the field becomes null.
    /// </summary>
    private static WCGGGUIWndShopSummonGoodsBuyBar _g_instance = new WCGGGUIWndShopSummonGoodsBuyBar();
    public WCGGGUIWndShopSummonGoodsBuyBar() : base(EALUIWndLayer.NORMAL)
    {
    }

    /// <summary>
    /// 实例
    /// </summary>
    public static WCGGGUIWndShopSummonGoodsBuyBar instance
    {
        get
        {
            if (null == _g_instance)
            {
                _g_instance = new WCGGGUIWndShopSummonGoodsBuyBar();
            }
            return _g_instance;
        }
    }


    /// <summary>
    /// 面板资源路径
    /// </summary>
    protected override string _monoAssetPath
    {
        get { return WCGGGUIMonoShopSummonGoodsBuyBar.assetPath; }
    }
    /// <summary>
    /// 所使用的prefab对象名称
    /// </summary>
    protected override string _monoObjName
    {
        get { return WCGGGUIMonoShopSummonGoodsBuyBar.objName; }
    }
    /// <summary>
    /// 事件组件类
    /// </summary>
    protected override ALResourceCore _resourceCore
    {
        get { return WCGGameResCore.instance; }
    }


    /// <summary>
    /// 销毁回调
    /// </summary>
    protected override void _onDiscard()
    {
        // Each child is discarded and its field set to null, so the next _showBoxItem or
        // _showGoodsStateSubPrefab loads a fresh sub-prefab instead of reusing a destroyed one.
        if (null != _m_wResPriceWnd)
        {
            _m_wResPriceWnd.discard();
        }
        _m_wResPriceWnd = null;

        if (null != _m_wRandomGrid)
        {
            _m_wRandomGrid.discard();
        }
        _m_wRandomGrid = null;
       
        if (null != _m_dBoxItem)
        {
            _m_dBoxItem.discard();
        }
        _m_dBoxItem = null;

        if (null != _m_wGoodsStateSubPrefab)
        {
            _m_wGoodsStateSubPrefab.discard();
        }
        _m_wGoodsStateSubPrefab = null;
    }
    /// <summary>
    /// 隐藏事件
    /// </summary>
    protected override void _onHideWnd()
    {
    }
    /// <summary>
    /// 重置回调
    /// </summary>
    protected override void _onReset()
    {
        // Reset leaves the box and state sub-prefabs alone; they are replaced or reused when the
        // next goods are set.
        if (null != _m_wResPriceWnd)
        {
            _m_wResPriceWnd.resetWnd();
        }

        if (null != _m_wRandomGrid)
        {
            _m_wRandomGrid.resetWnd();
        }

    }
    /// <summary>
    /// 显示事件
    /// </summary>
    protected override void _onShowWnd()
    {
        if (null != _m_wResPriceWnd)
        {
            _m_wResPriceWnd.showWnd();
        }

        if (null != _m_wRandomGrid)
        {
            _m_wRandomGrid.showWnd();

        }
    }
    /// <summary>
    /// 窗口初始化完毕,一些回调处理及事件注册写在这
    /// </summary>
    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }

        // Both children are optional: if the prefab lacks their objects the fields stay null,
        // refreshGoodsPrice returns early and the grid is simply not refreshed.
        if (null != wnd.monoResPrice)
        {
            _m_wResPriceWnd = new WCGGGUIWndCommonPlayerResItem(wnd.monoResPrice);
        }

        if (null != wnd.randomItemGrid)
        {
            _m_wRandomGrid = new WCGGGUIWndShopBoxGoodsRandomGrid(wnd.randomItemGrid);
        }

        ALUGUICommon.combineBtnClick(wnd.btnClose, _onClickCloseBtn);
        // goodsBtn is the purchase button; its handler is _onClickGoods.
        ALUGUICommon.combineBtnClick(wnd.goodsBtn, _onClickGoods);
    }


    /// <summary>
    /// 点击关闭按钮
    /// </summary>
    private void _onClickCloseBtn(GameObject _go)
    {
        WCGSingleton<WCGGUIQueueMgr>.instance.DoUIRollBackByEsc();
    }

    /// <summary>
    /// 配置商品信息
    /// </summary>
    /// <param name="_goodsInfo"></param>
    private void _setGoodsInfo(WCGShopGoodsInfo _goodsInfo)
    {
        // Goods without goodsRefObj are ignored entirely, so the dialog keeps showing whatever was
        // set before.
        if (null == wnd || null == _goodsInfo || null == _goodsInfo.goodsRefObj)
        {
            return;
        }
        _m_sgiGoodsInfo = _goodsInfo;
        //道具名称
        ALUGUICommon.setLabelTxt(wnd.txtGoodsName, WCGSingleton<WCGTextTranslate>.instance.getLanguage(_goodsInfo.goodsRefObj.name));

        _showBoxItem(_goodsInfo);

        //道具状态
        _showGoodsStateSubPrefab(_goodsInfo.goodsRefObj.goods_state);

        if (null != _m_wRandomGrid)
        {
            _m_wRandomGrid.refreshBoxRandomGridItem(_goodsInfo);
        }

        //默认配置
        setBuyNum(1);
    }

    /// <summary>
    /// 显示box物品
    /// </summary>
    /// <param name="_goodsInfo"></param>
    private void _showBoxItem(WCGShopGoodsInfo _goodsInfo)
    {
        if (null == _goodsInfo)
        {
            return;
        }
        // The first time, nothing exists to reuse, so the box is loaded.
        if (null == _m_dBoxItem)
        {
            _loadBoxItem(_goodsInfo);
            return;
        }
        // If the new goods need a different quality, the old box is destroyed and a new one is
        // loaded; if the quality matches, the same box is shown again and only its item is
        // replaced.
        if (_m_dBoxItem.quality != _goodsInfo.qualityRefObj.quality)
        {
            _m_dBoxItem.discard();
            _loadBoxItem(_goodsInfo);
            return;
        }
        _m_dBoxItem.showWnd();
        // The box displays the goods' fixed draw item together with its count.
        _m_dBoxItem.setBoxItem(new ItemData(_goodsInfo.drawCardFixedItemRefObj, _goodsInfo.drawCardFixedItemNum));
    }

    /// <summary>
    /// 加载box物品
    /// </summary>
    /// <param name="_goodsInfo"></param>
    private void _loadBoxItem(WCGShopGoodsInfo _goodsInfo)
    {
        // Goods without uniformRefObj get no new box, because the asset and quality are taken from
        // it.
        if (null == wnd || null == _goodsInfo || _goodsInfo.uniformRefObj == null)
        {
            return;
        }
        // The prefab chooses the asset for the quality; if it has none for that quality, no box is
        // loaded.
        WCGCommonAssetPathInfo editorAssetPathInfo = wnd.getSummonGoodsBoxAssetPathInfo(_goodsInfo.uniformRefObj.quality);
        if (null == editorAssetPathInfo)
        {
            return;
        }
        _m_dBoxItem = new WCGGGUIBoxSubPrefab(editorAssetPathInfo, wnd.parentBox, _goodsInfo.uniformRefObj.quality);
        // Loading completes later, so the box is shown and filled only inside the callback, using
        // the goods passed to this call.
        _m_dBoxItem.load(() =>
        {
            _m_dBoxItem.showWnd();
            _m_dBoxItem.setBoxItem(new ItemData(_goodsInfo.drawCardFixedItemRefObj, _goodsInfo.drawCardFixedItemNum));
        });
    }

    /// <summary>
    /// 显示GoodsState
    /// </summary>
    /// <param name="_goodsState"></param>
    private void _showGoodsStateSubPrefab(EWCGGoodsStateType _goodsState)
    {
        if (null == _m_wGoodsStateSubPrefab)
        {
            _loadGoodsStateSubPrefab(_goodsState);
            return;
        }
        //需要加载的物品标签和已加载的物品标签不一致
        if (_m_wGoodsStateSubPrefab.goodsState != _goodsState)
        {
            _m_wGoodsStateSubPrefab.discard();
            _m_wGoodsStateSubPrefab = null;
            _loadGoodsStateSubPrefab(_goodsState);
            return;
        }
        // Same state as before: the existing badge is just shown again.
        _m_wGoodsStateSubPrefab.show();
    }

    /// <summary>
    /// 加载_goodsState
    /// </summary>
    /// <param name="_goodsState"></param>
    private void _loadGoodsStateSubPrefab(EWCGGoodsStateType _goodsState)
    {
        // IGNORE means no badge at all; together with the discard above, switching to goods in
        // this state removes the previous badge.
        if (null == wnd || _goodsState == EWCGGoodsStateType.IGNORE)
        {
            return;
        }
        WCGCommonAssetPathInfo editorAssetPathInfo = wnd.getGoodsStateAssetPathInfo(_goodsState);
        if (null == editorAssetPathInfo)
        {
            return;
        }
        _m_wGoodsStateSubPrefab = new WCGGGUIGoodsStateSubPrefab(editorAssetPathInfo, wnd.parentGoodsState, _goodsState);
        _m_wGoodsStateSubPrefab.load(() =>
        {
            // Like the box, the badge is shown only once loading finishes.
            _m_wGoodsStateSubPrefab.show();
        });
    }

    /// <summary>
    /// 设置购买数量
    /// </summary>
    /// <param name="_num"></param>
    public void setBuyNum(int _num)
    {
        // Does nothing until goods have been set through _setGoodsInfo.
        if (null == _m_sgiGoodsInfo)
        {
            return;
        }

        // The goods info gives the price for the requested count; _setGoodsInfo always requests a
        // count of one.
        _m_wGoodsPriceInfo = _m_sgiGoodsInfo.getGoodsPriceInfo(_num);

        refreshGoodsPrice();
    }

    /// <summary>
    /// 刷新GoodsPrice
    /// </summary>
    public void refreshGoodsPrice()
    {
        if (null == wnd || null == _m_wResPriceWnd)
        {
            return;
        }
        // The price display is shown even when there is no price info yet, so it can show the
        // previous values.
        _m_wResPriceWnd.showWnd();

        if (null == _m_wGoodsPriceInfo)
        {
            return;
        }

        //消耗
        int num = _m_wGoodsPriceInfo.num;
        _m_wResPriceWnd.setResItemNum((long)num);

        // The icon is replaced only when the new one is enabled; otherwise the display keeps the
        // icon it already had.
        if (null != _m_wGoodsPriceInfo && _m_wGoodsPriceInfo.resIcon.enable())
        {
            _m_wResPriceWnd.setResItemIcon(_m_wGoodsPriceInfo.resIcon);
        }

        //_m_wGoodsPriceInfo.subId 这个值等于currency id
        _m_bIsEnough = WCGSingleton<WCGPlayerResourceMgr>.instance.isResourceEnough((EWCGCurrency)_m_wGoodsPriceInfo.subId, num, false);
        _m_wResPriceWnd.refreshTextColor(_m_bIsEnough);

    }

    /// <summary>
    /// 打开盒子商品购买UI
    /// </summary>
    /// <param name="_goodsInfo"></param>
    public void OpenBoxGoodsBuyWnd(WCGShopGoodsInfo _goodsInfo)
    {
        if (null == _goodsInfo)
        {
            return;
        }
        showWnd();
        _setGoodsInfo(_goodsInfo);
    }

  
    /// <summary>
    /// 点击购买
    /// </summary>
    /// <param name="_go"></param>
    private void _onClickGoods(GameObject _go)
    {
        // Without price info, the click does nothing and the dialog stays open.
        if (null == _m_wGoodsPriceInfo)
        {
            return;
        }


        // Server goods skip the affordability check and use a separate request that carries no
        // quantity.
        if (_m_sgiGoodsInfo.uniformRefObj.type == EWCGItemType.SERVER_GOODS)
        {
            //充值物品
            WCGSingleton<WCGShopProtocolMgr>.instance.reqBuyServerGoods(_m_sgiGoodsInfo.shopType, _m_sgiGoodsInfo.sId);
        }
        else
        {
            // Uses the flag cached by the last refreshGoodsPrice call that got past its null
            // checks, not a fresh check.
            if (false == _m_bIsEnough)
            {
                WCGPMesMgr.instance.showOneBtnMes(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*moneyisnotenough"), WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*ok"));
                // When the player cannot pay, the method returns before the rollback, so the
                // dialog stays open behind the message.
                return;
            }
            WCGSingleton<WCGShopProtocolMgr>.instance.sendBuyGoods(_m_sgiGoodsInfo.shopType, _m_sgiGoodsInfo.sId, 1);
        }
        // Both successful request paths close the dialog right away without waiting for the
        // server.
        WCGSingleton<WCGGUIQueueMgr>.instance.DoUIRollBackByEsc();
    }
}
