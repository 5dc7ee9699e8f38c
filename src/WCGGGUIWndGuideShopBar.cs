/*
 * Shows the guide shop: a grid of goods plus a countdown to the next refresh. While the window is
 * visible it listens to the guide shop manager's events and to update, level-up and card-chip
 * messages, and it drops all of them on hide. On show it asks the server for a fresh goods list if
 * the manager's countdown time has already passed. Otherwise it starts the countdown and draws the
 * cached list. The per-frame update rewrites the countdown label once per whole second and
 * requests new goods when it reaches zero, and all goods drawing goes through the grid wrapper
 * built at init.
 */
using GarvaFen;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 引导商城界面
/// </summary>
public class WCGGGUIWndGuideShopBar : _AWCGGGUIBasicWnd<WCGGGUIMonoShopBar>
{
    /// <summary>
    /// Built in _onWndInitDone from the mono's grid. Every use null-checks it, because it stays
    /// null if the mono was missing.
    /// </summary>
    private WCGGGUIWndShopGrid _m_wGuideShopGrid; // 商城格子集合组件
    /// <summary>
    /// Absolute end time in whole seconds, on the same clock as Time.realtimeSinceStartup, copied
    /// from the manager.
    /// </summary>
    private long _m_lCountdownTime;               // 倒计时时间
    private long curTime;                         // 当前显示时间
    private long lastTime;                        // 上次显示时间
    private EWCGShopType _m_eShopType = EWCGShopType.GUIDE; // 商店类型
    /// <summary>
    /// Starts true, so _update does nothing until _refreshCountdownTime runs. It is set back to
    /// true when the countdown hits zero, so only one refresh request is sent.
    /// </summary>
    private bool isStopTime = true;               // 是否暂停时间倒计时

    private static WCGGGUIWndGuideShopBar _g_instance = new WCGGGUIWndGuideShopBar();
    /// <summary>
    /// Created eagerly; the getter builds a new one only if the static field has been cleared.
    /// </summary>
    public static WCGGGUIWndGuideShopBar instance { get { if (_g_instance == null) { _g_instance = new WCGGGUIWndGuideShopBar(); } return _g_instance; } }
    public WCGGGUIWndGuideShopBar() : base(EALUIWndLayer.NORMAL) { }

    /// <summary> mono资源路径 </summary>
    protected override string _monoAssetPath { get { return WCGGGUIMonoShopBar.assetPath; } }
    /// <summary> mono窗口名 </summary>
    protected override string _monoObjName { get { return WCGGGUIMonoShopBar.objName; } }
    /// <summary> 资源核心管理器 </summary>
    protected override ALResourceCore _resourceCore { get { return WCGGameResCore.instance; } }

    /// <summary>
    /// 窗口销毁要执行的代码
    /// </summary>
    protected override void _onDiscard()
    {
        if (_m_wGuideShopGrid != null) { _m_wGuideShopGrid.discard(); }
        _m_wGuideShopGrid = null;
    }

    /// <summary>
    /// 窗口隐藏执行的代码
    /// </summary>
    protected override void _onHideWnd()
    {
        // Removes exactly the handlers added in _onShowWnd, so repeated show/hide cycles don't
        // stack duplicate callbacks.
        WCGGuideShopMgr.instance.onShopInfoChg -= _refreshShopInfo;
        WCGGuideShopMgr.instance.onShopGoodsListChg -= _refreshDailyShopGoodsListData;
        WCGGuideShopMgr.instance.onShopGoodsInfoChg -= _refreshShopGoodsData;
        WinMsg.UnregisterMsg(WinMsgType.UPDATE, _update);
        WinMsg.UnregisterMsg(WinMsgType.ON_LEVEL_UP, _refreshShopGridInfo);
        WinMsg.UnregisterMsg(WinMsgType.CARD_ATLAS_CHIP_CHG, _onCardChipChanged);
    }

    /// <summary>
    /// 重置窗口修改过的数据部分 1.mono的子窗口可以不用理会
    /// </summary>
    protected override void _onReset()
    {
        if (_m_wGuideShopGrid != null) { _m_wGuideShopGrid.resetWnd(); }
    }

    /// <summary>
    /// 窗口显示执行的代码
    /// </summary>
    protected override void _onShowWnd()
    {
        WCGGuideShopMgr.instance.onShopInfoChg += _refreshShopInfo;
        WCGGuideShopMgr.instance.onShopGoodsListChg += _refreshDailyShopGoodsListData;
        WCGGuideShopMgr.instance.onShopGoodsInfoChg += _refreshShopGoodsData;
        WinMsg.RegisterMsg(WinMsgType.UPDATE, _update);
        WinMsg.RegisterMsg(WinMsgType.ON_LEVEL_UP, _refreshShopGridInfo);
        WinMsg.RegisterMsg(WinMsgType.CARD_ATLAS_CHIP_CHG, _onCardChipChanged);
        
        if (_m_wGuideShopGrid != null) { _m_wGuideShopGrid.showWnd(); }
        // 向服务器请求最新商品列表
        if (WCGGuideShopMgr.instance.CountdownTime <= Time.realtimeSinceStartup)
        {
            WCGSingleton<WCGShopProtocolMgr>.instance.sendReqShopGoodsListInfo(_m_eShopType);
        }
        else
        {
            // The countdown is still running, so the cached list is drawn without a server round
            // trip.
            _refreshCountdownTime();
            _refreshDailyShopGoodsListData(WCGGuideShopMgr.instance.shopGoodsList);
        }
    }

    /// <summary>
    /// 窗口初始化完毕执行的代码
    /// </summary>
    protected override void _onWndInitDone()
    {
        if (null == wnd) { return; }
        _m_wGuideShopGrid = new WCGGGUIWndShopGrid(wnd.guideShopGrid);
    }

    /// <summary>
    /// 轮询
    /// </summary>
    private void _update(object[] _objs)
    {
        if (isStopTime) { return; }
        // Remaining whole seconds. For example, end time 5000 and realtimeSinceStartup 1400.6 give
        // 5000 - 1400 = 3600, shown as 01:00:00.
        curTime = _m_lCountdownTime - (long)Time.realtimeSinceStartup;
        if (curTime <= 0)
        {
            isStopTime = true;
            Debug.Log("倒计时时间到");
            // 请求最新的商店数据
            WCGSingleton<WCGShopProtocolMgr>.instance.sendReqShopGoodsListInfo(_m_eShopType);
            return;
        }
        // The label is rewritten only when the whole-second value changes, not every frame.
        if (curTime != lastTime)
        {
            lastTime = curTime;
            _setCountdownTimeView(lastTime);
        }
    }

    // ------------------------逻辑-----------------

    /// <summary>
    /// 刷新倒计时时间
    /// </summary>
    private void _refreshCountdownTime()
    {
        // Restarts the ticking in _update. This runs on show and whenever the manager reports new
        // shop info.
        _m_lCountdownTime = WCGGuideShopMgr.instance.CountdownTime;
        isStopTime = false;
    }

    private void _setCountdownTimeView(long _time)
    {
        if (null == wnd || _time <= 0)
        {
            return;
        }
        // Splits seconds into hours, minutes and seconds: 3725 gives 1, then 125 / 60 = 2, then 5,
        // so 01:02:05. D2 is only a minimum width, so 100 hours prints as 100.
        ALUGUICommon.setLabelTxt(wnd.countdownTxt, string.Format("{0:D2}:{1:D2}:{2:D2}", _time / 3600, (_time % 3600) / 60, _time % 60));
    }

    /// <summary>
    /// 刷新商城信息
    /// </summary>
    private void _refreshShopInfo()
    {
        _refreshCountdownTime();
    }

    /// <summary>
    /// 刷新商城的商品列表信息
    /// </summary>
    /// <param name="_shopGoodsList"></param>
    private void _refreshDailyShopGoodsListData(List<WCGShopGoodsInfo> _shopGoodsList)
    {
        if (_m_wGuideShopGrid == null) { return; }
        _m_wGuideShopGrid.refreshShopGoodsList(_shopGoodsList);
    }

    /// <summary>
    /// 刷新商品信息
    /// </summary>
    /// <param name="_goodsInfo"></param>
    private void _refreshShopGoodsData(WCGShopGoodsInfo _goodsInfo)
    {
        if (_m_wGuideShopGrid == null || _goodsInfo == null) { return; }
        _m_wGuideShopGrid.refreshShopGoodsData(_goodsInfo);
    }
    
    /// <summary>
    /// 刷新商店的格子开放情况
    /// </summary>
    /// <param name="_objs"></param>
    public void _refreshShopGridInfo(object[] _objs)
    {
        if (_m_wGuideShopGrid == null) {
            return;
        }
        _m_wGuideShopGrid.refreshShopGridInfo();
    }

    private void _onCardChipChanged(params object[] objs)
    {
        // Expects the message arguments to hold a boxed long card id at index 2. A card with no
        // matching guide shop goods is ignored.
        var goodsInfo = WCGGuideShopMgr.instance.getShopGoodsInfoByCardId((long)objs[2]);
        if (goodsInfo == null) { return; }
        _refreshShopGoodsData(goodsInfo);
    }

    /// <summary>
    /// 商品价格刷新
    /// </summary>
    public void refreshShopGoodsPrice()
    {
        if (_m_wGuideShopGrid == null) { return; }
        _m_wGuideShopGrid.refreshShopGoodsPrice();
    }
}
