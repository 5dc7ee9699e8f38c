/*
 * Runs the buy popup for one shop goods: it shows the goods, lets the player pick a count between
 * a minimum and a maximum, and sends the purchase. OpenGoodsBuyWnd shows the window and then sets
 * the goods, which fixes the count range from canBuyNum and puts the count at its low end. Every
 * count change goes through _setBuyNum, which updates the label and goods view and recomputes
 * whether the player can pay for that count. The buy button sends the buy and closes the buy
 * scene, or shows a message when the player cannot pay.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

public class WCGGGUIWndShopGoodsBuyBar : _ATALBasicUIWnd<WCGGGUIMonoShopGoodsBuyBar>
{
    private static WCGGGUIWndShopGoodsBuyBar _g_instance = new WCGGGUIWndShopGoodsBuyBar();

    private WCGGGUIWndShopGoods _m_wGoods;

    private WCGShopGoodsInfo _m_wGoodsInfo;
	
	/// <summary>
	/// Whether the current count is affordable, recomputed by each _setBuyNum call; the buy button
	/// refuses when it is false.
	/// </summary>
	private bool _m_bIsEnough;

    /// <summary>
    /// The max is canBuyNum and the min is 1, or the min is 0 when canBuyNum is 0 or less, so the
    /// range may be 0..0 or even max below min.
    /// </summary>
    private int _m_iCanBuyNumMax;
    private int _m_iCanBuyNumMin;

    private int _m_iBuyNum = 1;
    #region public
    public WCGGGUIWndShopGoodsBuyBar()
        : base(EALUIWndLayer.ADDITION)
    {
    }

    public static WCGGGUIWndShopGoodsBuyBar instance
    {
        get
        {
            if (null == _g_instance)
                _g_instance = new WCGGGUIWndShopGoodsBuyBar();

            return _g_instance;
        }
    }

    #endregion

    #region 基本方法,可以覆盖实现
    protected override string _monoAssetPath
    {
        get { return WCGGGUIMonoShopGoodsBuyBar.assetPath; }
    }

    protected override string _monoObjName
    {
        get { return WCGGGUIMonoShopGoodsBuyBar.objName; }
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
        ALUGUICommon.combineBtnClick(wnd.backBtn, _onClickBackBtn);
        ALUGUICommon.combineBtnClick(wnd.buyBtn, _onClickBuyBtn);
        ALUGUICommon.combineBtnClick(wnd.minBtn, _onClickMinBtn);
        ALUGUICommon.combineBtnClick(wnd.maxBtn, _onClickMaxBtn);
        ALUGUICommon.combineBtnClick(wnd.reduceBtn, _onClickReduceBtn);
        ALUGUICommon.combineBtnClick(wnd.addBtn, _onClickAddBtn);
    }
    #endregion

    #region 按钮点击响应事件
    private void _onClickBackBtn(GameObject _go)
    {
        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneBuyGoods>.instance.quitScene();
    }

    private void _onClickBuyBtn(GameObject _go)
    {
        // A count below 1, as when canBuyNum was 0 and the count was set to 0, returns with no
        // message.
        if (_m_iBuyNum < 1 || _m_wGoodsInfo == null)
            return;

        if(!_m_bIsEnough)
        {
            WCGPMesMgr.instance.showOneBtnMes(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*moneyisnotenough"), WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*ok"), null);
            return;
        }
        // The scene is closed only after a send; when funds are short the message is shown and the
        // popup stays open.
        WCGSingleton<WCGShopProtocolMgr>.instance.sendBuyGoods(_m_wGoodsInfo.shopType, _m_wGoodsInfo.sId, _m_iBuyNum);
        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneBuyGoods>.instance.quitScene();
    }

    private void _onClickMinBtn(GameObject _go)
    {
        _setBuyNum(_m_iCanBuyNumMin);
    }

    private void _onClickMaxBtn(GameObject _go)
    {
        _setBuyNum(_m_iCanBuyNumMax);
    }

    private void _onClickReduceBtn(GameObject _go)
    {
        // Example: with min 1 and max 5, count 5 reduces to 4, while at count 1 the test 0 >= 1
        // fails and nothing happens. The pre-decrement changes the field before _setBuyNum stores
        // the same value again.
        if (_m_iBuyNum - 1 >= _m_iCanBuyNumMin)
            _setBuyNum(--_m_iBuyNum);
    }

    private void _onClickAddBtn(GameObject _go)
    {
        if (_m_iBuyNum + 1 <= _m_iCanBuyNumMax)
            _setBuyNum(++_m_iBuyNum);
    }
    #endregion

    #region 信息刷新

    /// <summary>
    /// 刷新商品数量
    /// </summary>
    /// <param name="_buyNum"></param>
    private void _setBuyNum(int _buyNum)
    {
        _m_iBuyNum = _buyNum;
        if (null != wnd)
            ALUGUICommon.setLabelTxt(wnd.buyNumText, _m_iBuyNum);
        if (_m_wGoods != null)
            _m_wGoods.setBuyNum(_buyNum);
        if(_m_wGoodsInfo != null)
        {
            // The price is looked up for the chosen count, so affordability is recomputed on every
            // count change.
            WCGShopGoodsPriceInfo pricInfo = _m_wGoodsInfo.getGoodsPriceInfo(_buyNum);
            // Only currency prices can be checked against the player's balance; any other price
            // type counts as unaffordable, and no price info at all allows it.
            if(pricInfo == null)
            {
                _m_bIsEnough = true;
            }
            else if(pricInfo.type == EWCGItemType.CURRENCY)
            {
                int neeedNum = pricInfo.num;
                long haveNum = WCGSingleton<WCGPlayerResourceMgr>.instance.getValue((EWCGCurrency)(int)pricInfo.subId);
                // The price's subId is read as a currency id, and the player's long balance is
                // compared with the int price.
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

    /// <summary>
    /// 设置物品信息
    /// </summary>
    /// <param name="_goodsInfo"></param>
    private void _setGoodsInfo(WCGShopGoodsInfo _goodsInfo)
    {
        if (null == wnd || _goodsInfo == null)
            return;
        _m_wGoodsInfo = _goodsInfo;
        if (_m_wGoods != null)
            _m_wGoods.refreshGoodsInfo(_goodsInfo);
        _m_iCanBuyNumMax = _goodsInfo.canBuyNum;
        if (_m_iCanBuyNumMax > 0)
        {
            // _setBuyNum does not read the minimum, so setting it after the call does not change
            // the result.
            _setBuyNum(1);
            _m_iCanBuyNumMin = 1;
        }
        else
        {
            _setBuyNum(0);
            _m_iCanBuyNumMin = 0;
        }
    }
    #endregion

    #region 通用接口
    /// <summary>
    /// 打开商品购买界面
    /// </summary>
    public void OpenGoodsBuyWnd(WCGShopGoodsInfo _goodsInfo)
    {
        if (_goodsInfo == null)
            return;
        showWnd();
        _setGoodsInfo(_goodsInfo);
    }
    #endregion
}
