/*
 * A singleton summon shop window that shows the box shop's goods grid and a refresh countdown.
 * While shown, it listens to the box shop manager's shop-info, goods-list and single-goods events
 * and to the UPDATE message, and it removes all four on hide. On show, it requests a fresh goods
 * list if the manager's countdown time has already passed; otherwise it reuses the cached data,
 * reading the countdown and rebuilding the grid. _update counts down in whole seconds and requests
 * the list again when the countdown reaches zero.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

//------------------------------------------------------------------------
// 文件作用：
//      召唤商店界面
//------------------------------------------------------------------------
public class WCGGGUIWndSummonShopBar : _AWCGGGUIBasicWnd<WCGGGUIMonoSummonShopBar>
{
    #region 静态实例对象

    private static WCGGGUIWndSummonShopBar _g_instance = new WCGGGUIWndSummonShopBar();

    public static WCGGGUIWndSummonShopBar instance
    {
        get
        {
            if (null == _g_instance)
            {
                _g_instance = new WCGGGUIWndSummonShopBar();
            }
            return _g_instance;
        }
    }

    #endregion

    #region 构造与析构
    /// <summary>
    /// 构造函数
    /// </summary>
    public WCGGGUIWndSummonShopBar()
        : base(EALUIWndLayer.NORMAL)
    {
    }

    #endregion

    #region 成员变量

    private WCGGGUIWndSummonShopGrid _m_wBoxShopGrid;
    /// <summary>
    /// The shop type sent with every goods-list request from this window.
    /// </summary>
    private EWCGShopType _m_eShopType = EWCGShopType.SUMMON;
    /// <summary>
    /// An absolute deadline in seconds on the realtimeSinceStartup clock, copied from the box shop
    /// manager.
    /// </summary>
    private long _m_lCountdownTime;
    private long _m_lCurTime;
    /// <summary>
    /// The last whole-second remaining value that was drawn, so the view is only touched when that
    /// second changes.
    /// </summary>
    private long _m_lLastTime;
    /// <summary>
    /// Starts true so _update does nothing until _refreshCountdownTime turns the timer on.
    /// </summary>
    private bool _m_bIsStopTime = true;

    #endregion

    #region 重载变量

    protected override string _monoAssetPath
    {
        get { return WCGGGUIMonoSummonShopBar.assetPath; }
    }

    protected override string _monoObjName
    {
        get { return WCGGGUIMonoSummonShopBar.objName; }
    }

    protected override ALResourceCore _resourceCore
    {
        get { return WCGGameResCore.instance; }
    }

    #endregion

    #region 公共方法

    #endregion

    #region 私有方法

    protected override void _onShowWnd()
    {
        if (null != _m_wBoxShopGrid)
        {
            _m_wBoxShopGrid.showWnd();
        }

        // Handlers are added on every show and removed in _onHideWnd, so show and hide must stay
        // paired or a handler would be added twice.
        WCGSingleton<WCGBoxShopMgr>.instance.onShopInfoChg += _refreshShopInfo;
        WCGSingleton<WCGBoxShopMgr>.instance.onShopGoodsListChg += _refreshShopGoodsListData;
        WCGSingleton<WCGBoxShopMgr>.instance.onShopGoodsInfoChg += _refreshShopGoodsData;
        WinMsg.RegisterMsg(WinMsgType.UPDATE, _update);

        // Example: a deadline of 120 with realtimeSinceStartup at 130 is stale and sends a new
        // request; at 100 the cached list and countdown are used instead.
        if (WCGSingleton<WCGBoxShopMgr>.instance.CountdownTime <= Time.realtimeSinceStartup)
        {
            WCGSingleton<WCGShopProtocolMgr>.instance.sendReqShopGoodsListInfo(_m_eShopType);
        }
        else
        {
            _refreshCountdownTime();
            _refreshShopGoodsListData();
        }
    }

    protected override void _onDiscard()
    {
        if (null != _m_wBoxShopGrid)
        {
            _m_wBoxShopGrid.discard();
        }
        _m_wBoxShopGrid = null;
    }

    protected override void _onHideWnd()
    {
        WCGSingleton<WCGBoxShopMgr>.instance.onShopInfoChg -= _refreshShopInfo;
        WCGSingleton<WCGBoxShopMgr>.instance.onShopGoodsListChg -= _refreshShopGoodsListData;
        WCGSingleton<WCGBoxShopMgr>.instance.onShopGoodsInfoChg -= _refreshShopGoodsData;
        WinMsg.UnregisterMsg(WinMsgType.UPDATE, _update);
    }

    protected override void _onReset()
    {
        if (null != _m_wBoxShopGrid)
        {
            _m_wBoxShopGrid.resetWnd();
        }
    }

    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }

        _m_wBoxShopGrid = new WCGGGUIWndSummonShopGrid(wnd.boxShopGrid);
    }

    private void _update(params object[] _objs)
    {
        if (_m_bIsStopTime)
        {
            return;
        }

        // Example: a deadline of 120 and realtimeSinceStartup of 100.7 give 120 - 100 = 20 seconds
        // left, because the cast truncates the fraction.
        _m_lCurTime = _m_lCountdownTime - (long)Time.realtimeSinceStartup;
        if (_m_lCurTime <= 0)
        {
            // Stopping before the request keeps it from being sent again every frame until new
            // shop info restarts the timer.
            _m_bIsStopTime = true;
            WCGSingleton<WCGShopProtocolMgr>.instance.sendReqShopGoodsListInfo(_m_eShopType);
            return;
        }

        if (_m_lCurTime != _m_lLastTime)
        {
            _m_lLastTime = _m_lCurTime;
            _setCountdownTimeView(_m_lLastTime);
        }
    }

    #endregion

    #region 功能函数

    private void _refreshCountdownTime()
    {
        _m_lCountdownTime = WCGSingleton<WCGBoxShopMgr>.instance.CountdownTime;
        _m_bIsStopTime = !WCGSingleton<WCGBoxShopMgr>.instance.IsRefreshShop; // 商店会刷新时才更新倒计时
    }

    private void _setCountdownTimeView(long _time)
    {
        if (null == wnd || _time <= 0)
        {
            return;
        }
    }

    #region 属性事件响应

    /// <summary>
    /// 商店信息变化时刷新倒计时
    /// </summary>
    private void _refreshShopInfo()
    {
        _refreshCountdownTime();
    }

    /// <summary>
    /// 刷新商店商品列表
    /// </summary>
    private void _refreshShopGoodsListData()
    {
        if (_m_wBoxShopGrid == null)
        {
            return;
        }

        _m_wBoxShopGrid.refreshShopGoodsListData();
    }

    /// <summary>
    ///  刷新某一商品的数据及状态
    /// </summary>
    /// <param name="_goodsInfo"></param>
    private void _refreshShopGoodsData(WCGShopGoodsInfo _goodsInfo)
    {
        if (_m_wBoxShopGrid == null || _goodsInfo == null)
        {
            return;
        }

        _m_wBoxShopGrid.refreshShopGoodsData(_goodsInfo);
    }

    /// <summary>
    ///  刷新某一商店物品的价格
    /// </summary>
    public void refreshShopGoodsPrice()
    {
        // Recomputes price and affordability on every tracked goods cell without rebuilding the
        // list.
        if (_m_wBoxShopGrid == null)
        {
            return;
        }

        _m_wBoxShopGrid.refreshAllShopGoodsPrice();
    }

    #endregion

    #endregion
}
