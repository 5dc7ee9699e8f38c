/*
 * Hosts the recharge shop goods grid. While visible it subscribes to the recharge manager's
 * per-goods update event and passes each update to the grid, which redraws only that item. Showing
 * the grid rebuilds the full goods list.
 */
using GarvaFen;

public class WCGGGUIWndRechargeShopBar : _AWCGGGUIBasicWnd<WCGGGUIMonoRechargeShopBar>
{
    /// <summary>
    /// Only created when the mono has a goods grid, so every use checks for null.
    /// </summary>
    private WCGGGUIWndRechargeShopGoodsGrid _m_wShopGoodsGrid;

    private static WCGGGUIWndRechargeShopBar _g_instance = new WCGGGUIWndRechargeShopBar();
    public static WCGGGUIWndRechargeShopBar instance { get { if (_g_instance == null) { _g_instance = new WCGGGUIWndRechargeShopBar(); } return _g_instance; } }
    public WCGGGUIWndRechargeShopBar() : base(EALUIWndLayer.NORMAL)
    {
    }

    /// <summary> mono资源路径 </summary>
    protected override string _monoAssetPath { get { return WCGGGUIMonoRechargeShopBar.assetPath; } }
    /// <summary> mono窗口名 </summary>
    protected override string _monoObjName { get { return WCGGGUIMonoRechargeShopBar.objName; } }
    /// <summary> 资源核心管理器 </summary>
    protected override ALResourceCore _resourceCore { get { return WCGGameResCore.instance; } }

    /// <summary>
    /// 窗口销毁要执行的代码
    /// </summary>
    protected override void _onDiscard()
    {
        if (_m_wShopGoodsGrid != null) { _m_wShopGoodsGrid.discard(); }
        _m_wShopGoodsGrid = null;
    }

    /// <summary>
    /// 窗口隐藏执行的代码
    /// </summary>
    protected override void _onHideWnd()
    {
        // Pairs with the subscription in _onShowWnd, so a hidden window gets no updates and
        // handlers don't pile up across show/hide cycles.
        WCGSingleton<WCGRechargeShopMgr>.instance.onGoodsInfoUpdate -= _onGoodsInfoUpdate;
    }

    /// <summary>
    /// 重置窗口修改过的数据部分 1.mono的子窗口可以不用理会
    /// </summary>
    protected override void _onReset()
    {
        if (_m_wShopGoodsGrid != null) { _m_wShopGoodsGrid.resetWnd(); }
    }

    /// <summary>
    /// 窗口显示执行的代码
    /// </summary>
    protected override void _onShowWnd()
    {
        WCGSingleton<WCGRechargeShopMgr>.instance.onGoodsInfoUpdate += _onGoodsInfoUpdate;
        if (_m_wShopGoodsGrid != null) { _m_wShopGoodsGrid.showWnd(); }
    }

    /// <summary>
    /// 窗口初始化完毕执行的代码
    /// </summary>
    protected override void _onWndInitDone()
    {
        if (null == wnd) { return; }
        if (wnd.monoShopGoodsGrid != null)
            _m_wShopGoodsGrid = new WCGGGUIWndRechargeShopGoodsGrid(wnd.monoShopGoodsGrid);
    }

    private void _onGoodsInfoUpdate(LANRARIARechargeGoodsInfo _goodsInfo)
    {
        // Skips updates that arrive before init, when there is no grid, or with null goods.
        if (wnd == null || _goodsInfo == null || _m_wShopGoodsGrid == null)
        {
            return;
        }
        _m_wShopGoodsGrid.refreshWidnow(_goodsInfo);
    }
}
