/*
 * Shows a shared confirmation dialog for buying one shop item. Init wraps the prefab's goods view
 * and wires the back, close and confirm buttons. OpenGoodsBuyWnd shows the dialog, stores the
 * goods and passes them to the goods view, which displays them and decides whether the player can
 * pay. Confirming either shows a not-enough-money message and keeps the dialog open, or sends a
 * purchase request for one unit and rolls the UI back.
 */
using GarvaFen;
using UnityEngine;

/// <summary>
/// 商品购买量UI信息
/// </summary>
public class WCGGGUIWndShopGoodsConfirmBuyBar : _AWCGGGUIBasicWnd<WCGGGUIMonoShopGoodsConfirmBuyBar>
{
	/// <summary>
    /// 道具信息面板
    /// </summary>
    private WCGGGUIWndShopGoods _m_wGoodsItemWnd;
    /// <summary>
    /// 商品信息
    /// </summary>
    private WCGShopGoodsInfo _m_sgiGoodsInfo;
    /// <summary>
    /// 商品价格信息
    /// </summary>
    private WCGShopGoodsPriceInfo _m_wGoodsPriceInfo;


    /// <summary>
    /// Built when the class is first used; the getter only rebuilds it if the field becomes null.
    /// </summary>
    private static WCGGGUIWndShopGoodsConfirmBuyBar _g_instance = new WCGGGUIWndShopGoodsConfirmBuyBar();
    public WCGGGUIWndShopGoodsConfirmBuyBar() : base(EALUIWndLayer.NORMAL)
    {
    }

    /// <summary>
    /// 实例
    /// </summary>
    public static WCGGGUIWndShopGoodsConfirmBuyBar instance
    {
        get
        {
            if (null == _g_instance)
            {
                _g_instance = new WCGGGUIWndShopGoodsConfirmBuyBar();
            }
            return _g_instance;
        }
    }


    /// <summary>
    /// 面板资源路径
    /// </summary>
    protected override string _monoAssetPath
    {
        get { return WCGGGUIMonoShopGoodsConfirmBuyBar.assetPath; }
    }
    /// <summary>
    /// 所使用的prefab对象名称
    /// </summary>
    protected override string _monoObjName
    {
        get { return WCGGGUIMonoShopGoodsConfirmBuyBar.objName; }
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
        if (null != _m_wGoodsItemWnd)
        {
            _m_wGoodsItemWnd.discard();
        }
        _m_wGoodsItemWnd = null;
        // With the goods cleared, the confirm button does nothing until new goods are opened.
        _m_sgiGoodsInfo = null;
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
        if (null != _m_wGoodsItemWnd)
        {
            // Only the child view is reset; the stored goods stay, so confirming after a reset
            // still buys the last goods opened.
            _m_wGoodsItemWnd.resetWnd();
        }
    }
    /// <summary>
    /// 显示事件
    /// </summary>
    protected override void _onShowWnd()
    {
        if (null != _m_wGoodsItemWnd)
        {
            _m_wGoodsItemWnd.showWnd();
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

        // The goods view is created once per init and later refilled with each new item through
        // refreshGoodsInfo.
        _m_wGoodsItemWnd = new WCGGGUIWndShopGoods(wnd.monoShopGoods, null);

        ALUGUICommon.combineBtnClick(wnd.backBtn, _onClickBackBtn);
        // The back and close buttons share one handler, so both simply roll the UI queue back.
        ALUGUICommon.combineBtnClick(wnd.closeBtn, _onClickBackBtn);
       
        ALUGUICommon.combineBtnClick(wnd.btnConfirmBuy, _onClickBuyBtn);
    }

    /// <summary>
    /// 点击了返回键
    /// </summary>
    /// <param name="_go"></param>
    private void _onClickBackBtn(GameObject _go)
    {
        WCGSingleton<WCGGUIQueueMgr>.instance.DoUIRollBackByEsc();
    }

    /// <summary>
    /// 点击确认购买
    /// </summary>
    /// <param name="_go"></param>
    private void _onClickBuyBtn(GameObject _go)
    {
        if (null == _m_sgiGoodsInfo || null == _m_wGoodsItemWnd)
        {
            return;
        }
        // This dialog does not check the price itself; it relies on the goods view's answer for
        // the goods last passed to refreshGoodsInfo.
        if (false == _m_wGoodsItemWnd.getIsEnough())
        {
            //货币不足
            WCGPMesMgr.instance.showOneBtnMes(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*moneyisnotenough"), WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*ok"));
            return;
        }
        // The quantity is fixed at one.
        WCGSingleton<WCGShopProtocolMgr>.instance.sendBuyGoods(_m_sgiGoodsInfo.shopType, _m_sgiGoodsInfo.sId, 1);
        // The dialog closes right after the request is sent, without waiting for the server's
        // reply.
        WCGSingleton<WCGGUIQueueMgr>.instance.DoUIRollBackByEsc();
    }

    /// <summary>
    /// 配置商品信息
    /// </summary>
    /// <param name="_goodsInfo"></param>
    private void _setGoodsInfo(WCGShopGoodsInfo _goodsInfo)
    {
        // If the prefab is not loaded yet, the goods are not stored and the confirm button stays
        // inactive.
        if (null == wnd || null == _goodsInfo)
        {
            return;
        }
        _m_sgiGoodsInfo = _goodsInfo;
  
        if (null != _m_wGoodsItemWnd)
        {
            _m_wGoodsItemWnd.refreshGoodsInfo(_goodsInfo);
        }
    }

    /// <summary>
    /// 打开商品购买UI
    /// </summary>
    /// <param name="_goodsInfo"></param>
    public void OpenGoodsBuyWnd(WCGShopGoodsInfo _goodsInfo)
    {
        if (null == _goodsInfo)
        {
            return;
        }
        // The window is shown before the goods are set; _setGoodsInfo drops the goods if wnd is
        // still null at that point.
        showWnd();
        _setGoodsInfo(_goodsInfo);
    }
}
