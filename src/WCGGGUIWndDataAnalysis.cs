/*
 * Drives the battle data-analysis window, whose actor, hero and resource grids are switched by tab
 * buttons. _onWndInitDone builds the grids and tab wrappers from the mono, hooks each tab to
 * _OnClickSelectTechnologyTabItem, and fills every grid once per team that has a player. On each
 * show _setTabItem selects the tab matching the mono's default grid type, and selecting a tab
 * shows one grid and hides the other two. _m_sCurrentSelectItem is the only selection state and is
 * cleared on reset and discard.
 */
using GarvaFen;
using System.Collections.Generic;
using UnityEngine;

public class WCGGGUIWndDataAnalysis : _ATALBasicUIWnd<WCGGGUIMonoDataAnalysis>
{
    /// <summary>
    /// Created eagerly, so the null check in instance runs only if this field has become null.
    /// </summary>
    private static WCGGGUIWndDataAnalysis _g_instance = new WCGGGUIWndDataAnalysis();

    private WCGGGUIWndActorDataAnalysisGrid _m_wActorDataAnalysisSubWnd;
    private WCGGGUIWndHeroDataAnalysisGrid _m_wHeroDataAnalysisSubWnd;
    private WCGGGUIWndResourceDataAnalysisGrid _m_wResourceDataAnalysisSubWnd;
    
    private List<WCGGGUIWndBattleDataAnalysisTabItem> _m_lDataAnalysisTabList;
    private WCGGGUIWndBattleDataAnalysisTabItem _m_sCurrentSelectItem;

    /// <summary>
    /// Protected, so code outside the class hierarchy reaches the window through instance; it sits
    /// on the ADDITION layer.
    /// </summary>
    protected WCGGGUIWndDataAnalysis()
        : base(EALUIWndLayer.ADDITION)
    {
    }

    public static WCGGGUIWndDataAnalysis instance
    {
        get
        {
            if (_g_instance == null)
            {
                _g_instance = new WCGGGUIWndDataAnalysis();
            }
            return _g_instance;
        }
    }

    protected override string _monoAssetPath { get { return WCGGGUIMonoDataAnalysis.assetPath; } }

    protected override string _monoObjName { get { return WCGGGUIMonoDataAnalysis.objName; } }

    protected override ALResourceCore _resourceCore { get { return WCGGameResCore.instance; } }

    protected override void _onShowWnd()
    {
        _setTabItem();
    }

    protected override void _onHideWnd()
    {

    }

    /// <summary>
    /// Reset keeps the grids and tab wrappers for reuse; discard below releases them and nulls the
    /// fields.
    /// </summary>
    protected override void _onReset()
    {
        if (null != _m_lDataAnalysisTabList)
        {
            WCGGGUIWndBattleDataAnalysisTabItem tabItemWnd = null;
            for (int i = 0; i < _m_lDataAnalysisTabList.Count; i++)
            {
                tabItemWnd = _m_lDataAnalysisTabList[i];
                if (null == tabItemWnd)
                {
                    continue;
                }
                tabItemWnd.resetWnd();
            }
        }
        _m_sCurrentSelectItem = null;
        if (null != _m_wActorDataAnalysisSubWnd)
        {
            _m_wActorDataAnalysisSubWnd.resetWnd();
        }
        if (null != _m_wHeroDataAnalysisSubWnd)
        {
            _m_wHeroDataAnalysisSubWnd.resetWnd();
        }
        if (null != _m_wResourceDataAnalysisSubWnd)
        {
            _m_wResourceDataAnalysisSubWnd.resetWnd();
        }
    }

    protected override void _onDiscard()
    {
        if (null != _m_lDataAnalysisTabList)
        {
            WCGGGUIWndBattleDataAnalysisTabItem tabItemWnd = null;
            for (int i = 0; i < _m_lDataAnalysisTabList.Count; i++)
            {
                tabItemWnd = _m_lDataAnalysisTabList[i];
                if (null == tabItemWnd)
                {
                    continue;
                }
                tabItemWnd.discard();
            }
        }
        _m_lDataAnalysisTabList.Clear();
        _m_lDataAnalysisTabList = null;
        _m_sCurrentSelectItem = null;
        if (null != _m_wActorDataAnalysisSubWnd)
        {
            _m_wActorDataAnalysisSubWnd.discard();
        }
        if (null != _m_wHeroDataAnalysisSubWnd)
        {
            _m_wHeroDataAnalysisSubWnd.discard();
        }
        if (null != _m_wResourceDataAnalysisSubWnd)
        {
            _m_wResourceDataAnalysisSubWnd.discard();
        }

        _m_wActorDataAnalysisSubWnd = null;
        _m_wHeroDataAnalysisSubWnd = null;
        _m_wResourceDataAnalysisSubWnd = null;
    }

    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }
        // Each grid is created hidden; only a missing actor grid is logged, the hero and resource
        // grids are optional.
        if (null != wnd.actorDataAnalysisGrid)
        {
            _m_wActorDataAnalysisSubWnd = new WCGGGUIWndActorDataAnalysisGrid(wnd.actorDataAnalysisGrid);
            _m_wActorDataAnalysisSubWnd.hideWnd();
        }
        else
        {
            Debug.LogError("wnd.actorDataAnalysisGrid == null");
        }
        if (null != wnd.heroDataAnalysisGrid)
        {
            _m_wHeroDataAnalysisSubWnd = new WCGGGUIWndHeroDataAnalysisGrid(wnd.heroDataAnalysisGrid);
            _m_wHeroDataAnalysisSubWnd.hideWnd();
        }
        if (null != wnd.resourceDataAnalysisGrid)
        {
            _m_wResourceDataAnalysisSubWnd = new WCGGGUIWndResourceDataAnalysisGrid(wnd.resourceDataAnalysisGrid);
            _m_wResourceDataAnalysisSubWnd.hideWnd();
        }

        if (null == _m_lDataAnalysisTabList)
        {
            _m_lDataAnalysisTabList = new List<WCGGGUIWndBattleDataAnalysisTabItem>();
        }
        if (null != wnd._m_lDataAnalysisTabList)
        {
            WCGGGUIMonoBattleDataAnalysisTabItem itemWnd = null;
            for (int i = 0; i < wnd._m_lDataAnalysisTabList.Count; i++)
            {
                itemWnd = wnd._m_lDataAnalysisTabList[i];
                if (null == itemWnd)
                {
                    continue;
                }
                WCGGGUIWndBattleDataAnalysisTabItem item = new WCGGGUIWndBattleDataAnalysisTabItem(itemWnd);
                _m_lDataAnalysisTabList.Add(item);
                // Each wrapper's delegate calls this window's handler, which receives the clicked
                // wrapper.
                item.clickDelegate += _OnClickSelectTechnologyTabItem;
            }
            _m_sCurrentSelectItem = null;
        }
        // Each grid gets subWndItemInit for every team with a player, with the team's position in
        // the battle manager passed as its colour index. All three grids are left shown here; the
        // tab selection on show hides two of them.
        for (int index = 0; index < _AWCGGStageBattle.instance.BattleMgr.Count; index++)
        {
            WCGBattleTeam curTeam = _AWCGGStageBattle.instance.BattleMgr[index];
            if (curTeam.Player == null)
            {
                continue;
            }
            if (null != curTeam)
            {
                if (null != _m_wActorDataAnalysisSubWnd)
                {
                    _m_wActorDataAnalysisSubWnd.showWnd();
                    _m_wActorDataAnalysisSubWnd.subWndItemInit(curTeam, index);
                }

                if (null != _m_wHeroDataAnalysisSubWnd)
                {
                    _m_wHeroDataAnalysisSubWnd.showWnd();
                    _m_wHeroDataAnalysisSubWnd.subWndItemInit(curTeam, index);
                }
                if (null != _m_wResourceDataAnalysisSubWnd)
                {
                    _m_wResourceDataAnalysisSubWnd.showWnd();
                    _m_wResourceDataAnalysisSubWnd.subWndItemInit(curTeam, index);
                }
            }
        }
        ALUGUICommon.combineBtnClick(wnd.closeBtn, _onCloseBtnClick);
    }

    /// <summary>
    /// Closing quits the addition scene instead of hiding this window directly.
    /// </summary>
    void _onCloseBtnClick(GameObject go)
    {
        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneDataAnalysis>.instance.quitScene();
    }

    /// <summary>
    /// Null and the already-selected tab are ignored. Otherwise the previous toggle is cleared, the
    /// new one set, and the grid for its tableType shown with the others hidden; any other type
    /// changes the selection but leaves grid visibility as it was.
    /// </summary>
    public void _OnClickSelectTechnologyTabItem(WCGGGUIWndBattleDataAnalysisTabItem _tabItem)
    {
        if (null == _tabItem || _m_sCurrentSelectItem == _tabItem)
        {
            return;
        }
        if (_m_sCurrentSelectItem != null)
        {
            _m_sCurrentSelectItem.setSelected(false);
        }
        _m_sCurrentSelectItem = _tabItem;
        _m_sCurrentSelectItem.setSelected(true);
        if (null == _tabItem.wnd)
        {
            return;
        }
        if (_tabItem.wnd.tableType == DataAnalysisType.ARM)
        {
            _m_wActorDataAnalysisSubWnd.showWnd();
            _m_wHeroDataAnalysisSubWnd.hideWnd();
            _m_wResourceDataAnalysisSubWnd.hideWnd();
        }
        else if (_tabItem.wnd.tableType == DataAnalysisType.HERO)
        {
            _m_wActorDataAnalysisSubWnd.hideWnd();
            _m_wHeroDataAnalysisSubWnd.showWnd();
            _m_wResourceDataAnalysisSubWnd.hideWnd();
        }
        else if (_tabItem.wnd.tableType == DataAnalysisType.RESOURCE)
        {
            _m_wActorDataAnalysisSubWnd.hideWnd();
            _m_wHeroDataAnalysisSubWnd.hideWnd();
            _m_wResourceDataAnalysisSubWnd.showWnd();

        }
    }

    /// <summary>
    /// Each tab whose type equals the default is selected in turn, so with several matches the last
    /// wins. If the default tab is still selected from an earlier show, the handler returns early
    /// and visibility stays as it was.
    /// </summary>
    private void _setTabItem()
    {
        if (null == wnd)
        {
            return;
        }
        for (int i = 0; i < _m_lDataAnalysisTabList.Count; i++)
        {
            if (wnd.defauleDataGridType == _m_lDataAnalysisTabList[i].wnd.tableType)
            {
                _OnClickSelectTechnologyTabItem(_m_lDataAnalysisTabList[i]);
            }
        }
    }
}
