/*
 * Renders one live match entry. Init takes a WCGLiveInfo and toggles the watched and unwatched
 * object groups in opposite directions. It fills the view count, the remaining time and the two
 * camps' player grids, keeps the live ID, and shows the item. The play button later sends that
 * stored ID to WCGLiveMgr.reqPlayRecord.
 */
using GarvaFen;
using UnityEngine;

public class WCGGGUIWndLiveGridItem : _ATALBasicUISubWnd<WCGGGUIMonoLiveGridItem>
{
    public WCGGGUIWndLiveGridItem(WCGGGUIMonoLiveGridItem _wnd) : base(_wnd) { }
    private WCGGGUIWndLivePlayerInfoGrid _m_wLeftPlayerInfoGrid;
    private WCGGGUIWndLivePlayerInfoGrid _m_wRightPlayerInfoGrid;

    /// <summary>
    /// Live ID of the last entry passed to init; it stays 0 until init runs, and the play button
    /// sends whatever it holds.
    /// </summary>
    private long _m_lRecordId;

    protected override void _onShowWnd() { }

    protected override void _onHideWnd() { }
    protected override void _onReset()
    {
        if (null != _m_wLeftPlayerInfoGrid)
        {
            _m_wLeftPlayerInfoGrid.resetWnd();
        }
        if (null != _m_wRightPlayerInfoGrid)
        {
            _m_wRightPlayerInfoGrid.resetWnd();
        }
    }
    protected override void _onDiscard()
    {
        if (null != _m_wLeftPlayerInfoGrid)
        {
            _m_wLeftPlayerInfoGrid.resetWnd();
        }
        if (null != _m_wRightPlayerInfoGrid)
        {
            _m_wRightPlayerInfoGrid.resetWnd();
        }
        _m_wLeftPlayerInfoGrid = null;
        _m_wRightPlayerInfoGrid = null;
    }
    protected override void _onWndInitDone()
    {
        // Each side's player grid is created only if its view object exists; later calls skip a
        // missing side.
        if (null != wnd.leftPalyerGridInfo)
        {
            _m_wLeftPlayerInfoGrid = new WCGGGUIWndLivePlayerInfoGrid(wnd.leftPalyerGridInfo);
        }
        if (null != wnd.rightPalyerGridInfo)
        {
            _m_wRightPlayerInfoGrid = new WCGGGUIWndLivePlayerInfoGrid(wnd.rightPalyerGridInfo);
        }
        ALUGUICommon.combineBtnClick(wnd.playBtn, _onPlayBtnClick);
    }

    /// <summary>
    /// 初始化
    /// </summary>
    /// <param name="_liveInfo">ui显示UID信息</param>
    public void init(WCGLiveInfo _liveInfo)
    {
        // A null entry returns before showWnd, so the item keeps its previous content and
        // visibility.
        if (null == _liveInfo) return;
        // Both groups read the same IsShow flag. When it is true, the already-watched objects are
        // enabled and the not-watched ones disabled, and the reverse when it is false.
        _chgAlreadyWatchShow(_liveInfo.IsShow);
        _chgNotWatchShow(_liveInfo.IsShow);
        ALUGUICommon.setLabelTxt(wnd.playTime, WCGLanguageSqlite.instance.getLanguage("#*view_count", _liveInfo.ViewCount));
        ALUGUICommon.setLabelTxt(wnd.leftTime, WCGSingleton<WCGCharacterDetermineMgr>.instance.tranfromTime(_liveInfo.leftTime));
        if (null != _m_wLeftPlayerInfoGrid)
        {
            _m_wLeftPlayerInfoGrid.initGrid(_liveInfo.LeftCampInfo);
        }
        if (null != _m_wRightPlayerInfoGrid)
        {
            _m_wRightPlayerInfoGrid.initGrid(_liveInfo.RightCampInfo);
        }
        _m_lRecordId = _liveInfo.LiveID;

        showWnd();
    }
    // 改变“已观看”显示状态
    private void _chgAlreadyWatchShow(bool _isWatch)
    {
        if (null == wnd || null == wnd.alreadyWatchShowsGoList)
        {
            return;
        }
        for (int i = 0; i < wnd.alreadyWatchShowsGoList.Count; ++i)
        {
            ALUGUICommon.setGameObjEnable(wnd.alreadyWatchShowsGoList[i], _isWatch);
        }
    }
    // 改变“未观看”显示状态
    private void _chgNotWatchShow(bool _isWatch)
    {
        if (null == wnd || null == wnd.notWatchShowsGoList)
        {
            return;
        }
        for (int i = 0; i < wnd.notWatchShowsGoList.Count; ++i)
        {
            // Negates the flag so that, given the same flag, this group is the opposite of the
            // already-watched group.
            ALUGUICommon.setGameObjEnable(wnd.notWatchShowsGoList[i], !_isWatch);
        }
    }
    private void _onPlayBtnClick(GameObject _go)
    {
        WCGSingleton<WCGLiveMgr>.instance.reqPlayRecord(_m_lRecordId);
    }
}
