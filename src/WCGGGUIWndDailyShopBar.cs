/*
 * Runs the daily shop panel: it owns a goods grid, keeps it in step with the daily shop manager
 * through three events while shown, and counts down to the next shop refresh. On show it
 * subscribes to the manager and the per-frame UPDATE message. It then either requests a fresh
 * goods list, when the stored countdown time is already at or before Time.realtimeSinceStartup, or
 * starts the countdown and fills the grid from cached data. Each frame _update redraws the
 * remaining time once per whole second; at zero it stops and asks the server for the daily list,
 * and a shop info change restarts it. Hiding removes every subscription that showing added.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

public class WCGGGUIWndDailyShopBar : _ATALBasicUIWnd<WCGGGUIMonoDailyShopBar>
{
    private static WCGGGUIWndDailyShopBar _g_instance = new WCGGGUIWndDailyShopBar();

    private WCGGGUIWndDailyShopGrid _m_wDailyShopGrid;

    private long _m_lCountdownTime;

    private long curTime;
    private long lastTime;

    /// <summary>
    /// Starts true so _update does nothing until _refreshCountdownTime arms it; it is set again
    /// when the countdown reaches zero, so the list request goes out once per countdown.
    /// </summary>
    private bool isStopTime = true;
    #region public
    public WCGGGUIWndDailyShopBar()
        : base(EALUIWndLayer.NORMAL)
    {
    }

    public static WCGGGUIWndDailyShopBar instance
    {
        get
        {
            if (null == _g_instance)
                _g_instance = new WCGGGUIWndDailyShopBar();

            return _g_instance;
        }
    }

    #endregion

    #region 基本方法,可以覆盖实现
    protected override string _monoAssetPath
    {
        get { return WCGGGUIMonoDailyShopBar.assetPath; }
    }

    protected override string _monoObjName
    {
        get { return WCGGGUIMonoDailyShopBar.objName; }
    }

    protected override ALResourceCore _resourceCore
    {
        get { return WCGGameResCore.instance; }
    }

    protected override void _onDiscard()
    {
        if (_m_wDailyShopGrid != null)
            _m_wDailyShopGrid.discard();

        _m_wDailyShopGrid = null;
    }

    protected override void _onHideWnd()
    {
        // Removes the same three handlers and the UPDATE handler that _onShowWnd adds, so repeated
        // show and hide cycles do not leave extra copies of these handlers on the manager's
        // events.
        WCGSingleton<WCGDailyShopMgr>.instance.onShopInfoChg -= _refreshShopInfo;
        WCGSingleton<WCGDailyShopMgr>.instance.onShopGoodsListChg -= _refreshDailyShopGoodsListData;
        WCGSingleton<WCGDailyShopMgr>.instance.onShopGoodsInfoChg -= _refreshDailyShopGoodsData; 
        WinMsg.UnregisterMsg(WinMsgType.UPDATE, _update);
    }

    protected override void _onReset()
    {
        if (_m_wDailyShopGrid != null)
            _m_wDailyShopGrid.resetWnd();
    }

    protected override void _onShowWnd()
    {
        if (_m_wDailyShopGrid != null)
            _m_wDailyShopGrid.showWnd();

        WCGSingleton<WCGDailyShopMgr>.instance.onShopInfoChg += _refreshShopInfo;
        WCGSingleton<WCGDailyShopMgr>.instance.onShopGoodsListChg += _refreshDailyShopGoodsListData;
        WCGSingleton<WCGDailyShopMgr>.instance.onShopGoodsInfoChg += _refreshDailyShopGoodsData;
        WinMsg.RegisterMsg(WinMsgType.UPDATE, _update);

        if (WCGSingleton<WCGDailyShopMgr>.instance.CountdownTime <= Time.realtimeSinceStartup)
        {
            WCGSingleton<WCGShopProtocolMgr>.instance.sendReqShopGoodsListInfo(EWCGShopType.DAILY);
        }
        else
        {
            _refreshCountdownTime();
            _refreshDailyShopGoodsListData();
        }
    }

    protected override void _onWndInitDone()
    {
        if (null == wnd)
            return;

        _m_wDailyShopGrid = new WCGGGUIWndDailyShopGrid(wnd.dailyShopGrid);
    }
    #endregion

    private void _update(object[] _objs)
    {
        if (isStopTime)
            return;

        //更新倒计时
        curTime = _m_lCountdownTime - (long)Time.realtimeSinceStartup;
        // Example: a countdown end of 5000 and realtimeSinceStartup 1339.7, truncated to 1339,
        // leave 3661 seconds; lastTime keeps the label from being rewritten until that whole
        // number changes, and 0 or less ends the countdown.
        if (curTime <= 0)
        {
            isStopTime = true;
            Debug.Log("倒计时时间到");
            WCGSingleton<WCGShopProtocolMgr>.instance.sendReqShopGoodsListInfo(EWCGShopType.DAILY);
        }
        else if (curTime != lastTime)
        {
            lastTime = curTime;
            _setCountdownTimeView(lastTime);
        }
    }

    #region 信息刷新
    private void _refreshCountdownTime()
    {
        _m_lCountdownTime = WCGSingleton<WCGDailyShopMgr>.instance.CountdownTime;
        isStopTime = false;
    }

    private void _setCountdownTimeView(long _time)
    {
        if (null == wnd || _time <= 0)
            return;
        // Splits seconds into zero-padded hours, minutes and seconds: 3661 gives 1, 61/60 = 1 and
        // 1, shown as 01:01:01. Hours are not wrapped, so 90000 shows 25:00:00, and a time of 0 or
        // less leaves the label as it was.
        ALUGUICommon.setLabelTxt(wnd.countdownTxt, string.Format("{0:D2}:{1:D2}:{2:D2}", _time / 3600, (_time % 3600) / 60, _time % 60));
    }

    /// <summary>
    /// 刷新商店信息
    /// </summary>
    private void _refreshShopInfo()
    {
        // Re-reads CountdownTime and re-arms _update, which is how the countdown resumes after it
        // stopped at zero.
        _refreshCountdownTime();
    }

    /// <summary>
    /// 刷新商品列表数据
    /// </summary>
    private void _refreshDailyShopGoodsListData()
    {
        if (_m_wDailyShopGrid == null)
            return;
        _m_wDailyShopGrid.refreshDailyShopGoodsListData();
    }


    /// <summary>
    /// 刷新商品数据
    /// </summary>
    /// <param name="_goodsInfo"></param>
    private void _refreshDailyShopGoodsData(WCGShopGoodsInfo _goodsInfo)
    {
        if (_m_wDailyShopGrid == null || _goodsInfo == null)
            return;
        _m_wDailyShopGrid.refreshDailyShopGoodsData(_goodsInfo);
    }

    /// <summary>
    /// 刷新商品价格
    /// </summary>
    public void refreshDailyShopGoodsPrice()
    {
        if (_m_wDailyShopGrid == null)
            return;
        _m_wDailyShopGrid.refreshDailyShopGoodsPrice();
    }
    #endregion
}
