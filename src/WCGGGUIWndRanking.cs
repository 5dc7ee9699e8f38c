/*
 * Season ranking window. Showing it registers for the ON_GET_SEASON_RANKING message and asks
 * WCGSeasonMgr for ranks starting at 0, with the count taken from ranking_show_count in the
 * general config. When the message arrives, refreshWindow passes the manager's rank list to the
 * grid. Hiding unregisters the handler, and the close button quits the ranking addition scene.
 */
using GarvaFen;
using UnityEngine;

// 赛季排行榜窗口
public class WCGGGUIWndRanking : _ATALBasicUIWnd<WCGGGUIMonoRanking>
{
    private static WCGGGUIWndRanking _g_instance = new WCGGGUIWndRanking();
    /// <summary>
    /// The constructor is protected, so the window is reached through instance, whose static field
    /// is created eagerly.
    /// </summary>
    protected WCGGGUIWndRanking() : base(EALUIWndLayer.NORMAL) { }
    public static WCGGGUIWndRanking instance
    {
        get
        {
            if (null == _g_instance)
            {
                _g_instance = new WCGGGUIWndRanking();
            }
            return _g_instance;
        }
    }
    protected override string _monoAssetPath { get { return WCGGGUIMonoRanking.assetPath; } }
    protected override string _monoObjName { get { return WCGGGUIMonoRanking.objName; } }
    protected override ALResourceCore _resourceCore { get { return WCGGameResCore.instance; } }

    private WCGGGUIWndRankingItemGrid _m_wRankingGrid;
    protected override void _onShowWnd()
    {
        // Registering before the request lets the handler receive a reply that is dispatched right
        // away.
        WinMsg.RegisterMsg(WinMsgType.ON_GET_SEASON_RANKING, _onGetSeasonRanking);
        if (null != _m_wRankingGrid)
        {
            _m_wRankingGrid.showWnd();
        }

        WCGSingleton<WCGSeasonMgr>.instance.reqSeasonRankList(0, WCGSingleton<WCGRefCoreMgr>.instance.general.ranking_show_count);
    }
    protected override void _onHideWnd()
    {
        WinMsg.UnregisterMsg(WinMsgType.ON_GET_SEASON_RANKING, _onGetSeasonRanking);
    }
    protected override void _onReset()
    {
        if (null != _m_wRankingGrid)
        {
            _m_wRankingGrid.resetWnd();
        }
    }
    protected override void _onDiscard()
    {
        if (null != _m_wRankingGrid)
        {
            _m_wRankingGrid.discard();
        }
        _m_wRankingGrid = null;
    }
    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }
        if (null != wnd.monoGrid)
        {
            _m_wRankingGrid = new WCGGGUIWndRankingItemGrid(wnd.monoGrid);
        }
        ALUGUICommon.combineBtnClick(wnd.btnClose, _onClickCloseBtn);
    }



    // 刷新窗口
    public void refreshWindow()
    {
        // Does nothing until init has built the grid from the view's monoGrid.
        if (null != _m_wRankingGrid)
        {
            // A copy: the grid clears its list when it hides, and the season manager still reads its own
            _m_wRankingGrid.setItemList(new System.Collections.Generic.List<WCGRankInfo>(WCGSingleton<WCGSeasonMgr>.instance.rankList));
        }
    }

    // 点击关闭按钮
    private void _onClickCloseBtn(GameObject _go)
    {
        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneRanking>.instance.quitScene();
    }

    // 获取赛季排行榜
    private void _onGetSeasonRanking(params object[] _objs)
    {
        // The message arguments are ignored; the data is read from WCGSeasonMgr.rankList instead.
        refreshWindow();
    }
}
