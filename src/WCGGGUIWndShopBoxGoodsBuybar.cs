/*
 * Addition-layer purchase panel for one box good. It is opened through OpenBoxGoodsBuyWnd and
 * shows the goods, the fixed item each draw gives with its count, and a grid of random items. It
 * also checks whether the player can afford one unit. The buy button sends a quantity-1 purchase
 * and then runs the quit delegate; the close button only runs that delegate.
 */
using GarvaFen;
using System;
using ZALSALIO.p003_NormalOp;

///<summary>宝箱物品详细购买面板</summary>
public class WCGGGUIWndShopBoxGoodsBuyBar : GarvaFen._ATALBasicUIWnd<WCGGGUIMonoShopBoxGoodsBuyBar>
{
    #region 变量
    private WCGGGUIWndShopGoods _m_wGoods;
    private WCGShopGoodsInfo _m_wGoodsInfo;
    private WCGGuiWndSprite _m_wFixedItemImg;
    private WCGGuiWndTexture _m_wFixedItemRawImg;
    private WCGGGUIWndShopBoxGoodsRandomGrid _m_wRandomGrid = null;
    /// <summary>
    /// Caller-supplied action run on close and after a purchase; the panel does not hide itself.
    /// </summary>
    private Action _m_dQuitDelegate = null;
    /// <summary>
    /// Set by _setGoodsInfo; true only when the single-unit price is in a currency the player has
    /// enough of.
    /// </summary>
    private bool _m_bIsEnough = false;
    #endregion

    public WCGGGUIWndShopBoxGoodsBuyBar() :
        base(EALUIWndLayer.ADDITION)
    { }

    public static WCGGGUIWndShopBoxGoodsBuyBar instance
    {
        get
        {
            if (null == _g_instance)
                _g_instance = new WCGGGUIWndShopBoxGoodsBuyBar();
            return _g_instance;
        }
    }

    protected override string _monoAssetPath
    {
        get
        {
            return WCGGGUIMonoShopBoxGoodsBuyBar.assetPath;
        }
    }

    protected override string _monoObjName
    {
        get
        {
            return WCGGGUIMonoShopBoxGoodsBuyBar.objName;
        }
    }

    protected override GarvaFen.ALResourceCore _resourceCore
    {
        get
        {
            return WCGGameResCore.instance;
        }
    }
    protected override void _onDiscard()
    {
        if (null != _m_wGoods)
        {
            _m_wGoods.discard();
        }
        _m_wGoods = null;

        if (null != _m_wFixedItemImg)
        {
            _m_wFixedItemImg.discard();
        }
        _m_wFixedItemImg = null;

        if (null != _m_wFixedItemRawImg)
        {
            _m_wFixedItemRawImg.discard();
        }
        _m_wFixedItemRawImg = null;

        if (null != _m_wRandomGrid)
        {
            _m_wRandomGrid.discard();
        }
        _m_wRandomGrid = null;

        _m_dQuitDelegate = null;
    }

    protected override void _onHideWnd()
    {

    }

    /// <summary>
    /// Reset clears the icons' textures but keeps the wrappers, unlike _onDiscard, which discards
    /// and drops them.
    /// </summary>
    protected override void _onReset()
    {
        if (null != _m_wGoods)
        {
            _m_wGoods.resetWnd();
        }

        if (null != _m_wFixedItemImg)
        {
            _m_wFixedItemImg.discardTexture();
        }

        if (null != _m_wFixedItemRawImg)
        {
            _m_wFixedItemRawImg.discardTexture();
        }

        if (null != _m_wRandomGrid)
        {
            _m_wRandomGrid.resetWnd();
        }

    }

    protected override void _onShowWnd()
    {
        if (null != _m_wGoods)
        {
            _m_wGoods.showWnd();
        }
        if (null != _m_wRandomGrid)
        {
            _m_wRandomGrid.showWnd();
        }

    }

    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }
        // Wrappers are built once from the mono's children; clicks on the goods go to
        // _onClickGoodsBtn.
        _m_wGoods = new WCGGGUIWndShopGoods(wnd.goods, _onClickGoodsBtn);
        _m_wFixedItemImg = new WCGGuiWndSprite(wnd.iconFixedItem);
        _m_wFixedItemRawImg = new WCGGuiWndTexture(wnd.texIconFixedItem);
        _m_wRandomGrid = new WCGGGUIWndShopBoxGoodsRandomGrid(wnd.randomItemGrid);

        ALUGUICommon.combineBtnClick(wnd.btnClose, _onClickCloseBtn);
        ALUGUICommon.combineBtnClick(wnd.btnBuy, _onClickBuyBtn);
    }

    /// <summary>
    /// Closing relies on the quit delegate; with none set, the button does nothing.
    /// </summary>
    private void _onClickCloseBtn(UnityEngine.GameObject _go)
    {
        if (null != _m_dQuitDelegate)
        {
            _m_dQuitDelegate();
        }
    }

    private void _onClickGoodsBtn(WCGShopGoodsInfo _info)
    {
    }

    /// <summary>购买点击事件</summary>
    private void _onClickBuyBtn(UnityEngine.GameObject _go)
    {
        // Nothing happens until goods info has been set.
        if (null == _m_wGoodsInfo)
        {
            return;
        }
        // When the player cannot afford it, a one-button message is shown and no request is sent.
        if (!_m_bIsEnough)
        {
            WCGPMesMgr.instance.showOneBtnMes(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*moneyisnotenough"), WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*ok"), null);
            //禁做处理
            return;
        }

        // Always buys one unit of the current goods, matching the single-unit price checked in
        // _setGoodsInfo.
        WCGSingleton<WCGShopProtocolMgr>.instance.sendBuyGoods(_m_wGoodsInfo.shopType, _m_wGoodsInfo.sId, 1);
        if (null != _m_dQuitDelegate)
        {
            _m_dQuitDelegate();
        }
    }

    private void _setGoodsInfo(WCGShopGoodsInfo _goodsInfo)
    {
        if (null == wnd || null == _goodsInfo)
        {
            return;
        }
        _m_wGoodsInfo = _goodsInfo;
        if (null != _m_wGoods)
        {
            _m_wGoods.refreshGoodsInfo(_goodsInfo);
        }

        // Affordability example: a price of 300 in a currency the player holds 250 of gives false;
        // holding 300 gives true. Any non-currency price counts as not enough.
        WCGShopGoodsPriceInfo tPriceInfo = _m_wGoodsInfo.getGoodsPriceInfo(1);
        if (tPriceInfo.type == EWCGItemType.CURRENCY)
        {
            int iPrice = tPriceInfo.num;
            // subId is read as the currency type through an int cast.
            long ilValue = WCGSingleton<WCGPlayerResourceMgr>.instance.getValue((EWCGCurrency)(int)tPriceInfo.subId);
            _m_bIsEnough = iPrice <= ilValue;
        }
        else
        {
            _m_bIsEnough = false;
        }

        WCGGTextureIndex tTexIconFixedItem = _goodsInfo.drawCardFixedItemRefObj.texIcon;
        // A texture index with a nonzero mainId shows the raw texture and hides the sprite;
        // otherwise the sprite icon is shown and the raw texture hidden.
        if (null != tTexIconFixedItem && 0 != tTexIconFixedItem.mainId && null != _m_wFixedItemRawImg)
        {
            ALUGUICommon.setGameObjEnable(wnd.texIconFixedItem, true);
            ALUGUICommon.setGameObjEnable(wnd.iconFixedItem, false);

            _m_wFixedItemRawImg.setTexture(tTexIconFixedItem);
            _m_wFixedItemRawImg.showWnd();
            if (null != _m_wFixedItemImg)
            {
                _m_wFixedItemImg.hideWnd();
            }
        }
        else if (null != _m_wFixedItemImg)
        {
            ALUGUICommon.setGameObjEnable(wnd.texIconFixedItem, false);
            ALUGUICommon.setGameObjEnable(wnd.iconFixedItem, true);

            _m_wFixedItemImg.setTexture(_goodsInfo.drawCardFixedItemRefObj.icon);
            _m_wFixedItemImg.showWnd();
            if (null != _m_wFixedItemRawImg)
            {
                _m_wFixedItemRawImg.hideWnd();
            }
        }
        // The fixed item count is written whichever icon path was taken.
        ALUGUICommon.setLabelTxt(wnd.txtFixedItemNum, _goodsInfo.drawCardFixedItemNum);

        if (null != _m_wRandomGrid)
        {
            _m_wRandomGrid.refreshBoxRandomGridItem(_goodsInfo);
        }
    }


    public void OpenBoxGoodsBuyWnd(WCGShopGoodsInfo _goodsInfo, Action _quitDelegate)
    {
        // Null goods leave the panel unopened.
        if (null == _goodsInfo)
        {
            return;
        }

        // A null delegate keeps the one from an earlier call.
        if (null != _quitDelegate)
        {
            _m_dQuitDelegate = _quitDelegate;
        }

        // Goods info is applied after showWnd; _setGoodsInfo stores nothing while wnd is null.
        showWnd();
        _setGoodsInfo(_goodsInfo);
    }

    #region 静态对象
    private static WCGGGUIWndShopBoxGoodsBuyBar _g_instance = new WCGGGUIWndShopBoxGoodsBuyBar();
    #endregion
}
