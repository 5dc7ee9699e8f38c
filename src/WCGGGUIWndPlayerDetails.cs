/*
 * Shows a singleton player-details window, either for the local player or for another player
 * (guild member or friend). Each entry point sets _m_bIsShowSelf and the other-player info, shows
 * the gift-key tab only for self, feeds the top bar and selects the season-record tab. _selectTab
 * highlights the matching tab and then shows its content bar after hiding the others. The
 * season-record bar and top bar wrap monos that already exist in the prefab. The lineup,
 * race-record, gift-key and change-head windows load their prefabs on demand and appear in the
 * load callback. Hiding clears the self flag and the other-player info.
 */
using System.Collections.Generic;
using UnityEngine;
using GarvaFen;

///<summary>玩家详细资料窗口</summary>
public class WCGGGUIWndPlayerDetails : _AWCGGGUIBasicWnd<WCGGGUIMonoPlayerDetails>
{
    /// <summary>
    /// Created lazily by instance on the NORMAL layer.
    /// </summary>
    private static WCGGGUIWndPlayerDetails                  _m_gInstance = null;

    /// <summary>
    /// Read by the bars when they display: true means self, and false means _m_oOtherPlayerInfo is
    /// used.
    /// </summary>
    private bool                                            _m_bIsShowSelf;
    private OtherPlayerInfo                                 _m_oOtherPlayerInfo;

    /// <summary>
    /// Kept so _resetTab can switch off the previous tab and _onTabClick can ignore a click on the
    /// tab already selected.
    /// </summary>
    private WCGGGUIWndPlayerDetailsTab                      _m_wCurTab = null;
    private List<WCGGGUIWndPlayerDetailsTab>                _m_lTabList = new List<WCGGGUIWndPlayerDetailsTab>();
    private WCGGGUIWndPlayerDetailsTopBar                   _m_wTopBar = null;
    private WCGGGUIWndPlayerDetailsSeasonRecordBar          _m_wSeasonRecordBar = null;
    private WCGGGUIWndPlayerDetailsLineupBar                _m_wLineupBar = null;
    private WCGGGUIWndPlayerDetailsRaceRecordBar            _m_wRaceRecordBar = null;
    private WCGGGUIWndPlayerDetailsGiftKeyBar               _m_wGiftKeyBar = null;
    private WCGGGUIWndPlayerDetailsChangeHead               _m_wChangeHeadSubWnd = null;
    
    public WCGGGUIWndPlayerDetails(EALUIWndLayer _layer)
        : base(_layer)
    {
    }

    public static WCGGGUIWndPlayerDetails instance
    {
        get
        {
            if (_m_gInstance == null)
            {
                _m_gInstance = new WCGGGUIWndPlayerDetails(EALUIWndLayer.NORMAL);
            }
            return _m_gInstance;
        }
    }

    //重载属性

    protected override string _monoAssetPath
    {
        get { return WCGGGUIMonoPlayerDetails.assetPath; }
    }

    protected override string _monoObjName
    {
        get { return WCGGGUIMonoPlayerDetails.objName; }
    }

    protected override ALResourceCore _resourceCore
    {
        get { return WCGGameResCore.instance; }
    }

    protected override void _onDiscard()
    {
        for (int i = 0; i < _m_lTabList.Count; i++ )
        {
            _m_lTabList[i].discard();
        }
        _m_lTabList.Clear();
        _m_wCurTab = null;

        if (_m_wTopBar != null)
        {
            _m_wTopBar.discard();
            _m_wTopBar = null;
        }
        if (_m_wSeasonRecordBar != null)
        {
            _m_wSeasonRecordBar.discard();
            _m_wSeasonRecordBar = null;
        }
        if (_m_wLineupBar != null)
        {
            _m_wLineupBar.discard();
            _m_wLineupBar = null;
        }
        if (_m_wRaceRecordBar != null)
        {
            _m_wRaceRecordBar.discard();
            _m_wRaceRecordBar = null;
        }
        if (_m_wGiftKeyBar != null)
        {
            _m_wGiftKeyBar.discard();
            _m_wGiftKeyBar = null;
        }
        if (_m_wChangeHeadSubWnd != null)
        {
            _m_wChangeHeadSubWnd.discard();
        }
    }

    protected override void _onHideWnd()
    {
        // Clears the viewing state, so one of the show entry points must run again before the bars
        // have anything to display.
        _m_bIsShowSelf = false;
        _m_oOtherPlayerInfo = null;
    }

    protected override void _onReset()
    {
    }

    protected override void _onShowWnd()
    {
    }

    protected override void _onWndInitDone()
    {
        if (wnd == null)
            return;

        // Cleared first, so running init again starts from an empty list.
        _m_lTabList.Clear();
        WCGGGUIWndPlayerDetailsTab tempTabWnd = null;
        if (wnd.tabList != null)
        {
            for (int i = 0; i < wnd.tabList.Count; i++ )
            {
                tempTabWnd = new WCGGGUIWndPlayerDetailsTab(wnd.tabList[i]);
                if (tempTabWnd == null)
                    continue;
                tempTabWnd.clickDelegate = _onTabClick;
                _m_lTabList.Add(tempTabWnd);
            }
        }

        if (wnd.seasonRecordBar != null)
        {
            _m_wSeasonRecordBar = new WCGGGUIWndPlayerDetailsSeasonRecordBar(wnd.seasonRecordBar);
        }

        // These bars take an asset path, object name and parent root; their prefabs load only when
        // their tab is selected.
        _m_wLineupBar = new WCGGGUIWndPlayerDetailsLineupBar(WCGGGUIMonoPlayerDetailsLineupBar.assetPath, WCGGGUIMonoPlayerDetailsLineupBar.objName, wnd.subPrefabRoot);

        _m_wRaceRecordBar = new WCGGGUIWndPlayerDetailsRaceRecordBar(WCGGGUIMonoPlayerDetailsRaceRecordBar.assetPath, WCGGGUIMonoPlayerDetailsRaceRecordBar.objName, wnd.subPrefabRoot);

        _m_wGiftKeyBar = new WCGGGUIWndPlayerDetailsGiftKeyBar(WCGGGUIMonoPlayerDetailsGiftKeyBar.assetPath, WCGGGUIMonoPlayerDetailsGiftKeyBar.objName, wnd.subPrefabRoot);

        // Parented to the window's own transform rather than subPrefabRoot.
        _m_wChangeHeadSubWnd = new WCGGGUIWndPlayerDetailsChangeHead(WCGGGUIMonoPlayerDetailsChangeHead.assetPath,
            WCGGGUIMonoPlayerDetailsChangeHead.objName, wnd.transform);

        if (wnd.topBar != null)
        {
            _m_wTopBar = new WCGGGUIWndPlayerDetailsTopBar(wnd.topBar);
        }

        ALUGUICommon.combineBtnClick(wnd.closeBtn, _onCloseBtnClick);
    }

    //方法

    public void showSelfDetails()
    {
        _m_bIsShowSelf = true;
        // The gift-key tab is only available when viewing yourself.
        _showGiftTab();
        if (_m_wTopBar != null)
        {
            // Only this entry point calls showWnd on the top bar; the other-player entry points
            // only pass it data.
            _m_wTopBar.showWnd();
            _m_wTopBar.showSelfDetails();
        }
        _selectTab(EPlayerDetailsTabType.SEASON_RECORD);
    }

    public void showGuildMemberDetails(OtherPlayerInfo _otherInfo)
    {
        _m_bIsShowSelf = false;
        _m_oOtherPlayerInfo = _otherInfo;
        _hideGiftTab();
        if (_m_wTopBar != null)
        {
            _m_wTopBar.showGuildMemberDetails(_otherInfo);
        }
        _selectTab(EPlayerDetailsTabType.SEASON_RECORD);
    }

    ///<summary>显示好友信息</summary>
    public void showFriemdDetails(OtherPlayerInfo _otherInfo)
    {
        _m_bIsShowSelf = false;
        _m_oOtherPlayerInfo = _otherInfo;
        _hideGiftTab();
        if (_m_wTopBar != null)
        {
            _m_wTopBar.showFriendDetails(_otherInfo);
        }
        _selectTab(EPlayerDetailsTabType.SEASON_RECORD);
    }
    
    //事件

    ///<summary>Tab点击回调</summary>
    private void _onTabClick(WCGGGUIWndPlayerDetailsTab _tab)
    {
        // A click on the tab already selected does nothing.
        if (_m_wCurTab == _tab)
            return;

        _selectTab(_tab.wnd.tabType);
    }
    //逻辑

    private void _selectTab(EPlayerDetailsTabType _type)
    {
        // Tab highlight first, then content, both driven by the same type.
        _resetTab(_type);
        _resetBar(_type);
    }

    private void _resetTab(EPlayerDetailsTabType _type)
    {
        // The old tab is switched off before the search. If no tab matches _type, it stays in
        // _m_wCurTab but unhighlighted.
        if (_m_wCurTab != null)
        {
            _m_wCurTab.setTabState(false);
        }
        WCGGGUIWndPlayerDetailsTab tempTab = null;
        for (int i = 0; i < _m_lTabList.Count; i++)
        {
            tempTab = _m_lTabList[i];
            if (tempTab == null || tempTab.wnd == null)
                continue;
            if (tempTab.wnd.tabType == _type)
            {
                _m_wCurTab = tempTab;
                tempTab.setTabState(true);
                break;
            }
        }
    }

    private void _resetBar(EPlayerDetailsTabType _type)
    {
        // Hides every bar, then shows only the bar for _type.
        _hideAll();
        if (_type == EPlayerDetailsTabType.SEASON_RECORD)
        {
            if (_m_wSeasonRecordBar != null)
            {
                _m_wSeasonRecordBar.showWnd();
                //主页显示
                if (_m_bIsShowSelf)
                {
                    _m_wSeasonRecordBar.showSelfRecord();
                }
                else
                {
                    _m_wSeasonRecordBar.showOtherRecord(_m_oOtherPlayerInfo);
                }
            }
        }
        else if (_type == EPlayerDetailsTabType.LINEUP)
        {
            if (_m_wLineupBar != null)
            {
                // The bar is shown in the load callback, so the self flag and other-player info
                // are read when loading finishes, not when the tab was clicked.
                _m_wLineupBar.load(() =>
                    {
                        _m_wLineupBar.showWnd();
                        //阵容显示
                        if (_m_bIsShowSelf)
                        {
                            _m_wLineupBar.showSelfInfo();
                        }
                        else
                        {
                            _m_wLineupBar.showOtherInfo(_m_oOtherPlayerInfo);
                        }
                    });
            }
        }
        else if (_type == EPlayerDetailsTabType.RACE_WIN_RATE)
        {
            if (_m_wRaceRecordBar != null)
            {
                _m_wRaceRecordBar.load(() =>
                    {
                        _m_wRaceRecordBar.showWnd();
                        //显示
                        if (_m_bIsShowSelf)
                        {
                            _m_wRaceRecordBar.showSelfInfo();
                        }
                        else
                        {
                            _m_wRaceRecordBar.showOtherInfo(_m_oOtherPlayerInfo);
                        }
                    });
            }
        }
        else if (_type == EPlayerDetailsTabType.GIFT_KEY)
        {
            if (_m_wGiftKeyBar != null)
            {
                // The gift-key bar receives no self or other-player data.
                _m_wGiftKeyBar.load(() =>
                {
                    _m_wGiftKeyBar.showWnd();
                });
            }
        }
    }

    private void _hideAll()
    {
        if (_m_wSeasonRecordBar != null)
        {
            _m_wSeasonRecordBar.hideWnd();
        }

        if (_m_wLineupBar != null)
        {
            _m_wLineupBar.hideWnd();
        }
        if (_m_wRaceRecordBar != null)
        {
            _m_wRaceRecordBar.hideWnd();
        }
        if (_m_wGiftKeyBar != null)
        {
            _m_wGiftKeyBar.hideWnd();
        }
    }

    private void _hideGiftTab()
    {
        for (int i = 0; i < _m_lTabList.Count; i++)
        {
            // Only the first GIFT_KEY tab is affected.
            if (_m_lTabList[i].wnd.tabType == EPlayerDetailsTabType.GIFT_KEY)
            {
                _m_lTabList[i].hideWnd();
                break;
            }
        }
    }

    private void _showGiftTab()
    {
        for (int i = 0; i < _m_lTabList.Count; i++)
        {
            if (_m_lTabList[i].wnd.tabType == EPlayerDetailsTabType.GIFT_KEY)
            {
                _m_lTabList[i].showWnd();
                break;
            }
        }
    }

    public void showChangeHeadWnd()
    {
        if (_m_wChangeHeadSubWnd != null)
        {
            // Loads the change-head prefab on first use and shows it once loaded.
            _m_wChangeHeadSubWnd.load(() =>
                {
                    _m_wChangeHeadSubWnd.showWnd();
                });
        }
    }

    public void hideChangeHeadWnd()
    {
        if (_m_wChangeHeadSubWnd != null)
        {
            _m_wChangeHeadSubWnd.hideWnd();
        }
    }

    private void _onCloseBtnClick(GameObject _btn)
    {
        // Closes through the UI queue's rollback, the same path Esc takes.
        WCGSingleton<WCGGUIQueueMgr>.instance.DoUIRollBackByEsc();
    }
}
