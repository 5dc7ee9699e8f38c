/*
 * Runs the gem shop panel: it owns a gem goods grid and keeps it in step with the gem shop manager
 * while shown. Showing subscribes three handlers to the manager's events and fills the grid from
 * the cached goods list at once; hiding removes the same handlers. List changes rebuild the grid,
 * and single goods changes update the matching item. refreshShopGoodsPrice lets other code redraw
 * every price.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

public class WCGGGUIWndGemShopBar : _ATALBasicUIWnd<WCGGGUIMonoGemShopBar>
{
    private static WCGGGUIWndGemShopBar _g_instance = new WCGGGUIWndGemShopBar();

    private WCGGGUIWndGemShopGrid _m_wGemShopGrid;
    #region public
    public WCGGGUIWndGemShopBar()
        : base(EALUIWndLayer.NORMAL)
    {
    }

    public static WCGGGUIWndGemShopBar instance
    {
        get
        {
            if (null == _g_instance)
                _g_instance = new WCGGGUIWndGemShopBar();

            return _g_instance;
        }
    }

    #endregion

    #region 基本方法,可以覆盖实现
    protected override string _monoAssetPath
    {
        get { return WCGGGUIMonoGemShopBar.assetPath; }
    }

    protected override string _monoObjName
    {
        get { return WCGGGUIMonoGemShopBar.objName; }
    }

    protected override ALResourceCore _resourceCore
    {
        get { return WCGGameResCore.instance; }
    }

    protected override void _onDiscard()
    {
        if (_m_wGemShopGrid != null)
            _m_wGemShopGrid.discard();

        _m_wGemShopGrid = null;
    }

    protected override void _onHideWnd()
    {
        // Mirrors the subscriptions made in _onShowWnd; without this the manager's events would
        // keep calling into the hidden panel.
        WCGSingleton<WCGGemShopMgr>.instance.onShopInfoChg -= _refreshShopInfo;
        WCGSingleton<WCGGemShopMgr>.instance.onShopGoodsListChg -= _refreshShopGoodsListData;
        WCGSingleton<WCGGemShopMgr>.instance.onShopGoodsInfoChg -= _refreshShopGoodsData;
    }

    protected override void _onReset()
    {
        if (_m_wGemShopGrid != null)
            _m_wGemShopGrid.resetWnd();
    }

    protected override void _onShowWnd()
    {
        if (_m_wGemShopGrid != null)
            _m_wGemShopGrid.showWnd();

        WCGSingleton<WCGGemShopMgr>.instance.onShopInfoChg += _refreshShopInfo;
        WCGSingleton<WCGGemShopMgr>.instance.onShopGoodsListChg += _refreshShopGoodsListData;
        WCGSingleton<WCGGemShopMgr>.instance.onShopGoodsInfoChg += _refreshShopGoodsData;

        // Runs after subscribing, so list changes that arrive later still reach the grid; an empty
        // cached list makes the grid request the gem list from the server.
        _refreshShopGoodsListData();
    }
    protected override void _onWndInitDone()
    {
        if (null == wnd)
            return;

        // The grid exists only after init, and every refresh path checks it for null, so calls
        // made before init do nothing.
        _m_wGemShopGrid = new WCGGGUIWndGemShopGrid(wnd.gemShopGrid);
    }
    #endregion

    #region 信息刷新
    /// <summary>
    /// 刷新商店信息
    /// </summary>
    private void _refreshShopInfo()
    {
       
    }

    /// <summary>
    /// 刷新商品列表数据
    /// </summary>
    private void _refreshShopGoodsListData()
    {
        if (_m_wGemShopGrid == null)
            return;
        _m_wGemShopGrid.refreshShopGoodsListData();
    }

    /// <summary>
    /// 刷新商品数据
    /// </summary>
    /// <param name="_goodsInfo"></param>
    private void _refreshShopGoodsData(WCGShopGoodsInfo _goodsInfo)
    {
        if (_m_wGemShopGrid == null || _goodsInfo == null)
            return;
        _m_wGemShopGrid.refreshShopGoodsData(_goodsInfo);
    }

    /// <summary>
    /// 刷新商品价格
    /// </summary>
    public void refreshShopGoodsPrice()
    {
        if (_m_wGemShopGrid == null)
            return;
        _m_wGemShopGrid.refreshShopGoodsPrice();
    }
    #endregion
}
