/*
 * Runs the guild shop window, which shows the goods grid, one item per player currency and a
 * countdown to the next goods refresh. On show it subscribes to the shop manager's events, the
 * per-frame UPDATE message, level-up and resource-count changes, and on hide it removes all of
 * them. If the manager's CountdownTime has already passed, it requests a fresh goods list.
 * Otherwise it starts the countdown and redraws the grid from the cached list. _update redraws the
 * timer once per whole second, and at zero it requests a new list and stops until _refreshShopInfo
 * starts it again.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;

///公会商店
public class WCGGGUIWndGuildShop : _AWCGGGUIBasicWnd<WCGGGUIMonoGuildShop>
{
    private System.Collections.Generic.List<WCGGGUIWndCommonPlayerResItem> _m_wPlayerResList;
    private WCGGGUIWndGuildShopGrid _m_wGoodsGrid;
    private EWCGShopType _m_eShopType = EWCGShopType.GUILD;
    private long _m_lCountdownTime;  //下次刷新货物的时间

    /// <summary>
    /// curTime holds the seconds left on each frame. lastTime holds the value last drawn, so the
    /// label changes at most once per second.
    /// </summary>
    private long curTime;
    private long lastTime;
    /// <summary>
    /// The countdown starts stopped. It runs only after _refreshCountdownTime is called by a
    /// shop-info change or a show over the cached list, so _update does nothing before the first
    /// shop info arrives.
    /// </summary>
    private bool isStopTime = true;

    #region 单例
    /// <summary>
    /// Created eagerly, and the getter rebuilds it if the field is null.
    /// </summary>
    private static WCGGGUIWndGuildShop _g_instance = new WCGGGUIWndGuildShop();

    public WCGGGUIWndGuildShop()
        : base(EALUIWndLayer.NORMAL)
    {
    }

    public static WCGGGUIWndGuildShop instance
    {
        get
        {
            if (_g_instance == null)
                _g_instance = new WCGGGUIWndGuildShop();
            return _g_instance;
        }
    }
    #endregion
    #region 基础接口
    protected override string _monoAssetPath { get { return WCGGGUIMonoGuildShop.assetPath; } }
    protected override string _monoObjName { get { return WCGGGUIMonoGuildShop.objName; } }
    protected override ALResourceCore _resourceCore { get { return WCGGameResCore.instance; } }


    /// <summary>
    /// The grid is discarded and nulled. The resource list is emptied but kept, so it is not null
    /// afterward.
    /// </summary>
    protected override void _onDiscard()
    {
        if (_m_wGoodsGrid != null)
            _m_wGoodsGrid.discard();
        _m_wGoodsGrid = null;

        if (_m_wPlayerResList != null)
        {
            for (int i = 0; i < _m_wPlayerResList.Count; i++)
            {
                _m_wPlayerResList[i].discard();
            }
            _m_wPlayerResList.Clear();
        }
    }
    protected override void _onHideWnd()
    {
        WCGSingleton<WCGGuildShopMgr>.instance.onShopInfoChg -= _refreshShopInfo;
        WCGSingleton<WCGGuildShopMgr>.instance.onShopGoodsListChg -= _refreshDailyShopGoodsListData;
        WCGSingleton<WCGGuildShopMgr>.instance.onShopGoodsInfoChg -= _refreshDailyShopGoodsData;
        WinMsg.UnregisterMsg(WinMsgType.UPDATE, _update);
        WinMsg.UnregisterMsg(WinMsgType.ON_LEVEL_UP, _refreshShopGridInfo);
        WCGSingleton<WCGPlayerResourceMgr>.instance.onResourceCountChg -= _onPlayerResCountChange;
    }
    protected override void _onReset()
    {
        if (_m_wGoodsGrid != null)
            _m_wGoodsGrid.resetWnd();
        if (_m_wPlayerResList != null)
        {
            for (int i = 0; i < _m_wPlayerResList.Count; i++)
            {
                _m_wPlayerResList[i].resetWnd();
            }
        }
    }
    /// <summary>
    /// The grid is shown before any data is loaded into it. The subscriptions are made before the
    /// request, so the reply's events reach this window.
    /// </summary>
    protected override void _onShowWnd()
    {
        if (_m_wGoodsGrid != null)
            _m_wGoodsGrid.showWnd();
        WCGSingleton<WCGGuildShopMgr>.instance.onShopInfoChg += _refreshShopInfo;
        WCGSingleton<WCGGuildShopMgr>.instance.onShopGoodsListChg += _refreshDailyShopGoodsListData;
        WCGSingleton<WCGGuildShopMgr>.instance.onShopGoodsInfoChg += _refreshDailyShopGoodsData;
        WinMsg.RegisterMsg(WinMsgType.UPDATE, _update);
        WinMsg.RegisterMsg(WinMsgType.ON_LEVEL_UP, _refreshShopGridInfo);
        WCGSingleton<WCGPlayerResourceMgr>.instance.onResourceCountChg += _onPlayerResCountChange;

        // Both sides are seconds since startup. For example, CountdownTime 1200 with realtime
        // 1150.4 takes the else branch and uses the cached list.
        if (WCGSingleton<WCGGuildShopMgr>.instance.CountdownTime <= Time.realtimeSinceStartup) //周期到了，重新拉取数据
        {
            // The countdown is not started here; it starts when onShopInfoChg calls
            // _refreshShopInfo.
            WCGSingleton<WCGShopProtocolMgr>.instance.sendReqShopGoodsListInfo(_m_eShopType);
        }
        else
        {
            _refreshCountdownTime();
            _refreshDailyShopGoodsListData();
        }

        // The resource list is used without a null check, so _onWndInitDone must have run first.
        _showPlayerRes();
    }
    protected override void _onWndInitDone()
    {
        if (null == wnd)
            return;
        _m_wGoodsGrid = new WCGGGUIWndGuildShopGrid(wnd.monoGoodsGrid);
        // One wrapper is made per mono entry, in list order.
        _m_wPlayerResList = new System.Collections.Generic.List<WCGGGUIWndCommonPlayerResItem>();
        if (wnd.monoResList != null)
        {
            for (int i = 0; i < wnd.monoResList.Count; i++)
            {
                _m_wPlayerResList.Add(new WCGGGUIWndCommonPlayerResItem(wnd.monoResList[i]));
            }
        }
    }


    #endregion

    #region 显示
    /// <summary>
    /// 刷新倒计时
    /// </summary>
    void _update(object[] _objs)
    {
        if (isStopTime)
            return;
        // The cast drops the fraction. For example, 1200 - (long)1150.7 gives 50, which is drawn
        // as 00:00:50.
        curTime = _m_lCountdownTime - (long)Time.realtimeSinceStartup;
        // Setting isStopTime stops the timer, so the list is requested once rather than on every
        // frame after zero.
        if (curTime <= 0)
        {
            isStopTime = true;
            Debug.Log("倒计时时间到");
            WCGSingleton<WCGShopProtocolMgr>.instance.sendReqShopGoodsListInfo(_m_eShopType);
            return;
        }
        if (curTime != lastTime)
        {
            lastTime = curTime;
            _setCountdownTimeView(lastTime);
        }
    }

    /// <summary>
    /// 刷新商店倒计时数据
    /// </summary>
    void _refreshCountdownTime()
    {
        _m_lCountdownTime = WCGSingleton<WCGGuildShopMgr>.instance.CountdownTime; ;
        isStopTime = false;
    }

    /// <summary>
    /// 设置倒计时
    /// </summary>
    /// <param name="_time"></param>
    private void _setCountdownTimeView(long _time)
    {
        if (null == wnd)
            return;
        if (_time <= 0)
            return;
        // 3725 seconds becomes 01:02:05. Hours are not capped, so 100000 becomes 27:46:40. Values
        // of zero or less leave the previous text.
        ALUGUICommon.setLabelTxt(wnd.countdownTxt, string.Format("{0:D2}:{1:D2}:{2:D2}", _time / 3600, _time % 3600 / 60, _time % 60));
    }

    /// <summary>
    /// 刷新商店信息
    /// </summary>
    void _refreshShopInfo()
    {
        _refreshCountdownTime();
    }

    /// <summary>
    /// 自动显示资源信息
    /// </summary>
    void _showPlayerRes()
    {
        WCGGGUIWndCommonPlayerResItem item = null;
        for (int i = 0; i < _m_wPlayerResList.Count; i++)
        {
            item = _m_wPlayerResList[i];
            // Each item is set from the manager's current value for its resType.
            item.setItem(WCGSingleton<WCGPlayerResourceMgr>.instance.getValue(item.resType), null);
        }
    }

    /// <summary>
    /// 刷新购买列表数据
    /// </summary>
    void _refreshDailyShopGoodsListData()
    {
        if (_m_wGoodsGrid == null)
            return;
        _m_wGoodsGrid.refreshDailyShopGoodsListData();
    }

    /// <summary>
    /// 刷新购买项数据
    /// </summary>
    /// <param name="_goodsInfo"></param>
    void _refreshDailyShopGoodsData(WCGShopGoodsInfo _goodsInfo)
    {
        if (_m_wGoodsGrid == null || _goodsInfo == null)
            return;
        _m_wGoodsGrid.refreshDailyShopGoodsData(_goodsInfo);
    }

    public void _refreshShopGridInfo(object[] _objs)
    {
        if (_m_wGoodsGrid == null)
            return;
        _m_wGoodsGrid.refreshShopGridInfo();
    }

    /// <summary>
    /// 刷新价格
    /// </summary>
    public void refreshShopGoodsPrice()
    {
        // Skipped unless the window is loaded and shown.
        if (null == wnd || !isShow || _m_wGoodsGrid == null)
            return;
        _m_wGoodsGrid.refreshDailyShopGoodsPrice();
    }

    /// <summary>
    /// 玩家资源数量发生变化
    /// </summary>
    /// <param name="_type"></param>
    /// <param name="_srcValue"></param>
    /// <param name="_nowValue"></param>
    private void _onPlayerResCountChange(EWCGCurrency _type, long _srcValue, long _nowValue)
    {
        // Only the first item with a matching resType is updated, because of the break.
        WCGGGUIWndCommonPlayerResItem item = null;
        for (int i = 0; i < _m_wPlayerResList.Count; i++)
        {
            item = _m_wPlayerResList[i];
            if (item == null)
                continue;
            if (item.resType == _type)
            {
                item.setItem(_nowValue, null);
                break;
            }
        }
    }
    #endregion
}
