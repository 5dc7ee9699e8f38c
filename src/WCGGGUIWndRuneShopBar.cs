/*
 * Runs the rune shop panel as a thin owner of a rune goods grid. Init builds the grid from the
 * panel's mono, and show, reset and discard pass through to it. refreshRuneShopGoodsListData
 * forwards a list refresh from other code. Unlike the daily and gem panels, it subscribes to no
 * manager events, so its contents change only through that public call.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

public class WCGGGUIWndRuneShopBar : _ATALBasicUIWnd<WCGGGUIMonoRuneShopBar>
{
    private static WCGGGUIWndRuneShopBar _g_instance = new WCGGGUIWndRuneShopBar();

    private WCGGGUIWndRuneShopGrid _m_wRuneShopGrid;
    #region public
    public WCGGGUIWndRuneShopBar()
        : base(EALUIWndLayer.NORMAL)
    {
    }

    public static WCGGGUIWndRuneShopBar instance
    {
        get
        {
            if (null == _g_instance)
                _g_instance = new WCGGGUIWndRuneShopBar();

            return _g_instance;
        }
    }

    #endregion

    #region 基本方法,可以覆盖实现
    protected override string _monoAssetPath
    {
        get { return WCGGGUIMonoRuneShopBar.assetPath; }
    }

    protected override string _monoObjName
    {
        get { return WCGGGUIMonoRuneShopBar.objName; }
    }

    protected override ALResourceCore _resourceCore
    {
        get { return WCGGameResCore.instance; }
    }

    protected override void _onDiscard()
    {
        if (_m_wRuneShopGrid != null)
            _m_wRuneShopGrid.discard();

        // Set to null after discard, so later refresh calls see null and return instead of using a
        // discarded grid.
        _m_wRuneShopGrid = null;
    }

    protected override void _onHideWnd()
    {
    }

    protected override void _onReset()
    {
        if (_m_wRuneShopGrid != null)
            _m_wRuneShopGrid.resetWnd();
    }

    protected override void _onShowWnd()
    {
        if (_m_wRuneShopGrid != null)
            _m_wRuneShopGrid.showWnd();
    }
    protected override void _onWndInitDone()
    {
        if (null == wnd)
            return;

        _m_wRuneShopGrid = new WCGGGUIWndRuneShopGrid(wnd.runeShopGrid);
    }
    #endregion

    #region 信息刷新
    /// <summary>
    /// 刷新商品列表数据
    /// </summary>
    public void refreshRuneShopGoodsListData()
    {
        // Does nothing before init or after discard, when the grid is null.
        if (_m_wRuneShopGrid == null)
            return;
        _m_wRuneShopGrid.refreshRuneShopGoodsListData();
    }
    #endregion
}
