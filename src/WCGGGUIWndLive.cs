/*
 * Drives the live broadcast window. Init wraps each competition type tab and the live list, then
 * selects the view's default type, which deselects any previous tab and asks WCGLiveMgr to switch
 * type. While shown, the window listens on the manager's ChgCompetitionTpye event. Page buttons
 * and the show step request a page from the manager, and chgPageShow refills the list and stores
 * the pages. The current and maximum page are set only by chgPageShow.
 */
using GarvaFen;
using System.Collections.Generic;
using UnityEngine;

public class WCGGGUIWndLive : _ATALBasicUIWnd<WCGGGUIMonoLive>
{
    /// <summary>
    /// Created eagerly by the static initializer; the getter's null check re-creates it only if the
    /// field has been cleared.
    /// </summary>
    private static WCGGGUIWndLive _g_instance = new WCGGGUIWndLive();
    public WCGGGUIWndLive() : base(EALUIWndLayer.NORMAL) { }
    public static WCGGGUIWndLive instance
    {
        get
        {
            if (null == _g_instance)
            {
                _g_instance = new WCGGGUIWndLive();
            }
            return _g_instance;
        }
    }
    protected override string _monoAssetPath { get { return WCGGGUIMonoLive.assetPath; } }
    protected override string _monoObjName { get { return WCGGGUIMonoLive.objName; } }
    /// <summary>
    /// Zero until init has built the live list; otherwise it is the count of grid items for the
    /// list's current type.
    /// </summary>
    public int ShowCount { get { return (null == _m_wLivesList ? 0 : _m_wLivesList.ShowCount); } }
    protected override ALResourceCore _resourceCore { get { return WCGGameResCore.instance; } }


    private WCGGGUIWndLiveList _m_wLivesList;
    private WCGGGUIWndCompetitionTypeTabItem _m_eCurLiveCompetitionTypeWnd;

    private List<WCGGGUIWndCompetitionTypeTabItem> _m_lTechnologyTabList;

    private int _m_iMaxPage;
    private int _m_iCurPage;
    protected override void _onDiscard()
    {
        if (null != _m_wLivesList)
        {
            _m_wLivesList.discard();
        }
        _m_wLivesList = null;
        if (null != _m_lTechnologyTabList)
        {
            WCGGGUIWndCompetitionTypeTabItem tempWnd = null;
            for (int i = 0; i < _m_lTechnologyTabList.Count; ++i)
            {
                tempWnd = _m_lTechnologyTabList[i];
                if (null == tempWnd)
                {
                    continue;
                }
                tempWnd.discard();
            }
        }
        _m_lTechnologyTabList.Clear();
        _m_lTechnologyTabList = null;
    }
    protected override void _onHideWnd()
    {
        // Pairs with the += in _onShowWnd so a hidden window gets no page updates from the
        // manager.
        WCGSingleton<WCGLiveMgr>.instance.ChgCompetitionTpye -= chgPageShow;
    }
    protected override void _onReset()
    {
        if (null != _m_wLivesList)
        {
            _m_wLivesList.resetWnd();
        }
        if (null != _m_lTechnologyTabList)
        {
            WCGGGUIWndCompetitionTypeTabItem tempWnd = null;
            for (int i = 0; i < _m_lTechnologyTabList.Count; ++i)
            {
                tempWnd = _m_lTechnologyTabList[i];
                if (null == tempWnd)
                {
                    continue;
                }
                tempWnd.resetWnd();
            }
        }
    }
    protected override void _onShowWnd()
    {
        // Subscribing before the request lets chgPageShow receive any event the request raises.
        // _m_eCurLiveCompetitionTypeWnd must already hold a tab, which init's default selection
        // sets when a tab matches defaulShowType.
        WCGSingleton<WCGLiveMgr>.instance.ChgCompetitionTpye += chgPageShow;
        WCGSingleton<WCGLiveMgr>.instance.chgCurPageLiveInfoWithType(_m_eCurLiveCompetitionTypeWnd.LiveCompetitionType, _m_iCurPage);
    }
    protected override void _onWndInitDone()
    {
        ALUGUICommon.combineBtnClick(wnd.closeBtn, _onCloseBtnClick);
        ALUGUICommon.combineBtnClick(wnd.previousPageBtn, _onPreviousPageBtnClick);
        ALUGUICommon.combineBtnClick(wnd.nextPageBtn, _onNextPageBtnClick);
        if (null != wnd.liveListMono)
        {
            _m_wLivesList = new WCGGGUIWndLiveList(wnd.liveListMono);
        }
        if (null == _m_lTechnologyTabList)
        {
            _m_lTechnologyTabList = new List<WCGGGUIWndCompetitionTypeTabItem>();
        }
        if (null != wnd.CompetitionTypeTabList)
        {
            WCGGGUIMonoCompetitionTypeTabIetm mono = null;
            for (int i = 0; i < wnd.CompetitionTypeTabList.Count; ++i)
            {
                mono = wnd.CompetitionTypeTabList[i];
                if (null == mono)
                {
                    continue;
                }
                WCGGGUIWndCompetitionTypeTabItem tempWnd = new WCGGGUIWndCompetitionTypeTabItem(mono);
                _m_lTechnologyTabList.Add(tempWnd);
                tempWnd.clickDelegate += _OnClickCompetitionTypeTabItem;

            }
            // Cleared so the default tab's click is not ignored as a re-click of the current tab.
            _m_eCurLiveCompetitionTypeWnd = null;
            if (null != _m_wLivesList)
            {
                // The list shows the default type's items before any data arrives; chgPageShow
                // switches it later if the type differs.
                _m_wLivesList.preInit(wnd.defaulShowType);
            }

            _setTab(wnd.defaulShowType);
        }
    }

    // 点击关闭按钮
    private void _onCloseBtnClick(GameObject _go)
    {
        _ATWCGBasicUIScene<WCGGUISceneLive>.instance.executeBackAction();
    }
    // 点击上一页按钮
    private void _onPreviousPageBtnClick(GameObject _go)
    {
        if (null == _m_eCurLiveCompetitionTypeWnd)
            return;
        // Page 1 is the first page, so there is nothing before it. The request goes to the
        // manager, and the page field changes only when chgPageShow runs.
        if (1 == _m_iCurPage)
            return;
        WCGSingleton<WCGLiveMgr>.instance.chgCurPageLiveInfoWithType(_m_eCurLiveCompetitionTypeWnd.LiveCompetitionType, _m_iCurPage - 1);
    }
    // 点击下一页按钮
    private void _onNextPageBtnClick(GameObject _go)
    {
        // Stops when the current page has already reached the maximum. On page 3 of 3, 3 > 2 shows
        // the last page tip, while on page 2 of 3 the request asks for page 3.
        if (_m_iCurPage > _m_iMaxPage - 1)
        {
            WCGGGUIWndCenterTips.instance.showTextInfo("#*is_last_page");
            return;
        }
        if (null == _m_eCurLiveCompetitionTypeWnd)
            return;
        WCGSingleton<WCGLiveMgr>.instance.chgCurPageLiveInfoWithType(_m_eCurLiveCompetitionTypeWnd.LiveCompetitionType, _m_iCurPage + 1);
    }
    // 设置当前选择的比赛类型标签页
    private void _setTab(EWCGLiveCompetitionType _type)
    {

        if (null == _m_lTechnologyTabList)
        {
            return;
        }
        WCGGGUIWndCompetitionTypeTabItem tabItem = null;
        for (int i = 0; i < _m_lTechnologyTabList.Count; ++i)
        {
            tabItem = _m_lTechnologyTabList[i];
            if (null == tabItem || null == tabItem.wnd)
            {
                continue;
            }
            // Every tab whose type matches is clicked in turn, so with duplicates the last match
            // ends up selected.
            if (tabItem.LiveCompetitionType == _type)
            {
                _OnClickCompetitionTypeTabItem(tabItem);
            }
        }
    }
    // 点击比赛类型标签
    public void _OnClickCompetitionTypeTabItem(WCGGGUIWndCompetitionTypeTabItem _tabItem)
    {
        // Clicking the tab that is already selected does nothing, so no repeated switch request is
        // sent to the manager.
        if (null == _tabItem || _m_eCurLiveCompetitionTypeWnd == _tabItem)
        {
            return;
        }

        if (null != _m_eCurLiveCompetitionTypeWnd)
        {
            _m_eCurLiveCompetitionTypeWnd.setSelected(false);
        }
        _m_eCurLiveCompetitionTypeWnd = _tabItem;
        _m_eCurLiveCompetitionTypeWnd.setSelected(true);
        WCGSingleton<WCGLiveMgr>.instance.chgCompetitionType(_tabItem.LiveCompetitionType);

    }
    public void chgPageShow(int _curPage, int _maxPage, List<WCGLiveInfo> _liveInfoList, EWCGLiveCompetitionType _type)
    {
        if (null != _m_wLivesList)
        {
            _m_wLivesList.initGrid(_liveInfoList, _type);
        }

        _m_iCurPage = _curPage;
        _m_iMaxPage = _maxPage;
        // Shows the page as current over maximum, for example "2/5" for page 2 of 5.
        ALUGUICommon.setLabelTxt(wnd.pageText, string.Format("{0}/{1}", _curPage, _maxPage));
    }
}
