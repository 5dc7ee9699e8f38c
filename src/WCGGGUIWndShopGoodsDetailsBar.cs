/*
 * Runs the goods details popup, which shows one goods with the player's held count and buys a
 * single unit. OpenGoodsDetailsWnd shows the window and then sets the goods. Setting reads the bag
 * for the held count, fills the goods view and decides from the goods' current price whether the
 * player can pay. The buy and back buttons both close the details scene; buy then sends a purchase
 * of one unit, or shows a message when the player cannot pay.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

public class WCGGGUIWndShopGoodsDetailsBar : _ATALBasicUIWnd<WCGGGUIMonoShopGoodsDetailsBar>
{
    private static WCGGGUIWndShopGoodsDetailsBar _g_instance = new WCGGGUIWndShopGoodsDetailsBar();

    private WCGGGUIWndShopGoods _m_wGoods;
	
	/// <summary>
	/// Set only in _setGoodsInfo, from the goods' current price, and read by the buy button.
	/// </summary>
	private bool _m_bIsEnough;

    private WCGShopGoodsInfo _m_wGoodsInfo;
    #region public
    public WCGGGUIWndShopGoodsDetailsBar()
        : base(EALUIWndLayer.ADDITION)
    {
    }

    public static WCGGGUIWndShopGoodsDetailsBar instance
    {
        get
        {
            if (null == _g_instance)
                _g_instance = new WCGGGUIWndShopGoodsDetailsBar();

            return _g_instance;
        }
    }

    #endregion

    #region 基本方法,可以覆盖实现
    protected override string _monoAssetPath
    {
        get { return WCGGGUIMonoShopGoodsDetailsBar.assetPath; }
    }

    protected override string _monoObjName
    {
        get { return WCGGGUIMonoShopGoodsDetailsBar.objName; }
    }

    protected override ALResourceCore _resourceCore
    {
        get { return WCGGameResCore.instance; }
    }

    protected override void _onDiscard()
    {
        if (_m_wGoods != null)
            _m_wGoods.discard();

        _m_wGoods = null;
        _m_wGoodsInfo = null;
    }

    protected override void _onHideWnd()
    {
        if (_m_wGoods != null)
            _m_wGoods.hideWnd();
    }

    protected override void _onReset()
    {
        if (_m_wGoods != null)
            _m_wGoods.resetWnd();
    }

    protected override void _onShowWnd()
    {
        if (_m_wGoods != null)
            _m_wGoods.showWnd();
    }

    protected override void _onWndInitDone()
    {
        if (null == wnd)
            return;

        _m_wGoods = new WCGGGUIWndShopGoods(wnd.goods,null);
        ALUGUICommon.combineBtnClick(wnd.buyBtn, _onClickBuyBtn);
        ALUGUICommon.combineBtnClick(wnd.backBtn, _onClickBackBtn);
    }
    #endregion

    #region 按钮点击响应事件
    private void _onClickBuyBtn(GameObject _go)
    {
        // The popup's scene is closed before any check, so the popup closes even when the buy is
        // refused; the goods are taken first, as closing discards this window.
        WCGShopGoodsInfo goodsInfo = _m_wGoodsInfo;
        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneGoodsDetails>.instance.quitScene();
        if(goodsInfo == null)
            return;
        if(!_m_bIsEnough)
        {
            WCGPMesMgr.instance.showOneBtnMes(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*moneyisnotenough"), WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*ok"), null);
            return;
        }
        // The count is always one, matching the curGoodsPriceInfo that _setGoodsInfo checked.
        WCGSingleton<WCGShopProtocolMgr>.instance.sendBuyGoods(goodsInfo.shopType, goodsInfo.sId, 1);
    }

    /// <summary>
    /// Closes the goods details scene, the same scene the buy button closes.
    /// </summary>
    private void _onClickBackBtn(GameObject _go)
    {
        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneGoodsDetails>.instance.quitScene();
    }

    #endregion

    #region 信息刷新
    /// <summary>
    /// 设置物品信息
    /// </summary>
    /// <param name="_goodsInfo"></param>
    private void _setGoodsInfo(WCGShopGoodsInfo _goodsInfo)
    {
        // Needs both the window and the goods view from init; without them nothing is stored, so
        // any earlier goods and _m_bIsEnough stay in place.
        if(null == wnd || _m_wGoods == null || _goodsInfo == null)
            return;
        _m_wGoodsInfo = _goodsInfo;
        // The have-count is the bag's count of the goods' item, 0 when the bag holds none of it.
        WCGBagItem bagItem = WCGSingleton<WCGBagMgr>.instance.getItemListByType(EWCGBagItemType.NULL).Find(_item => _item.uniformRefObj == _goodsInfo.uniformRefObj);
        ALUGUICommon.setLabelTxt(wnd.haveNumTxt, null == bagItem ? 0 : bagItem.count);
        _m_wGoods.refreshGoodsInfo(_goodsInfo);
        WCGShopGoodsPriceInfo pricInfo = _goodsInfo.curGoodsPriceInfo;
        // No price counts as affordable; a currency price is compared with the balance for its
        // subId; any other price type is refused.
        if (pricInfo != null)
        {
            if (pricInfo.type == EWCGItemType.CURRENCY)
            {
                int neeedNum = pricInfo.num;
                long haveNum = WCGSingleton<WCGPlayerResourceMgr>.instance.getValue((EWCGCurrency)(int)pricInfo.subId);
                _m_bIsEnough = haveNum >= neeedNum;
            }
            else
            {
                _m_bIsEnough = false;
            }
        }
        else
        {
            _m_bIsEnough = true;
        }
    }
    #endregion

    #region 通用接口
    /// <summary>
    /// 打开商品详情界面
    /// </summary>
    public void OpenGoodsDetailsWnd(WCGShopGoodsInfo _goodsInfo)
    {
        if(_goodsInfo == null)
            return;
        // Shown before the goods are set because _setGoodsInfo does nothing until wnd and the
        // goods view exist.
        showWnd();
        _setGoodsInfo(_goodsInfo);
    }
    #endregion
}
