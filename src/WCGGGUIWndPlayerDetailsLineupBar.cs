/*
 * Shows a player's team lineups for the 1v1 and 3v3 modes, each with its own row of race tabs and
 * its own actor and hero grids. showSelfInfo or showOtherInfo sets the data source, reads each
 * mode's last selected race from the player's parameters and selects the matching tab. Selecting a
 * tab deselects the previous one, marks the new one and refills that mode's grids, and tab clicks
 * go through the same path. The mode flag and the other player's info are shared state read by
 * _resetGrid, and both are cleared on hide.
 */
using UnityEngine;
using System.Collections.Generic;
using GarvaFen;

public class WCGGGUIWndPlayerDetailsLineupBar : _ATALBasicLoadPrefabSubUIWnd<WCGGGUIMonoPlayerDetailsLineupBar> {

    /// <summary>
    /// Chooses the lineup source in _resetGrid: true reads the local team settings, false reads
    /// _m_oOtherInfo.
    /// </summary>
    private bool _m_bIsShowSelf;
    /// <summary>
    /// Only read while _m_bIsShowSelf is false; showOtherInfo sets it and hiding clears it.
    /// </summary>
    private OtherPlayerInfo _m_oOtherInfo;
    /// <summary>
    /// The currently selected 1v1 tab, kept so it can be deselected on the next selection and so a
    /// second click on it does nothing.
    /// </summary>
    private WCGGGUIWndPlayerDetailsRaceTab _m_wCurTab_1_VS_1;
    private WCGGGUIWndPlayerDetailsRaceTab _m_wCurTab_3_VS_3;
    private List<WCGGGUIWndPlayerDetailsRaceTab> _m_lTabList_1_VS_1 = new List<WCGGGUIWndPlayerDetailsRaceTab>();
    private List<WCGGGUIWndPlayerDetailsRaceTab> _m_lTabList_3_VS_3 = new List<WCGGGUIWndPlayerDetailsRaceTab>();
    private WCGGGUIWndTeamLineupGrid _m_wActorGrid_1_VS_1;
    private WCGGGUIWndTeamLineupGrid _m_wHeroGrid_1_VS_1;
    private WCGGGUIWndTeamLineupGrid _m_wActorGrid_3_VS_3;
    private WCGGGUIWndTeamLineupGrid _m_wHeroGrid_3_VS_3;
    private string _m_sAssetPath;
    private string _m_sObjNmae;

    public WCGGGUIWndPlayerDetailsLineupBar(string _assetPath, string _objName, Transform _parent)
        : base(_parent) {

            _m_sAssetPath = _assetPath;
            _m_sObjNmae = _objName;
    }
    protected override string _monoAssetPath
    {
        get { return _m_sAssetPath; }
    }

    protected override string _monoObjName
    {
        get { return _m_sObjNmae; }
    }

    protected override ALResourceCore _resourceCore
    {
        get { return WCGGameResCore.instance; }
    }

    protected override Texture _defaultReplaceTexture
    {
        get { return WCGGameCommonInfo.instance.obj.defaultTexture; }
    }

    protected override _AALUITextureCacheMgr _textureCacheMgr
    {
        get { return WCGGGUITextureCacheMgr.instance; }
    }

    protected override void _onDiscard() {
        // Tabs are discarded and their lists cleared. The four grids are discarded, but their
        // fields keep the references.
        if (_m_lTabList_1_VS_1 != null) {
            for (int i = 0; i < _m_lTabList_1_VS_1.Count; i++) {
                _m_lTabList_1_VS_1[i].discard();
            }
            _m_lTabList_1_VS_1.Clear();
        }
        if (_m_lTabList_3_VS_3 != null) {
            for (int i = 0; i < _m_lTabList_3_VS_3.Count; i++) {
                _m_lTabList_3_VS_3[i].discard();
            }
            _m_lTabList_3_VS_3.Clear();
        }
        if (_m_wActorGrid_1_VS_1 != null) {
            _m_wActorGrid_1_VS_1.discard();
        }
        if (_m_wHeroGrid_1_VS_1 != null) {
            _m_wHeroGrid_1_VS_1.discard();
        }
        if (_m_wActorGrid_3_VS_3 != null) {
            _m_wActorGrid_3_VS_3.discard();
        }
        if (_m_wHeroGrid_3_VS_3 != null) {
            _m_wHeroGrid_3_VS_3.discard();
        }
    }

    protected override void _onHideWnd() {
        // Hiding drops the other player's info, so the bar holds no reference to it; the next show
        // call sets both fields again.
        _m_bIsShowSelf = false;
        _m_oOtherInfo = null;
    }

    protected override void _onReset() {
    }

    protected override void _onShowWnd() {
    }

    public void showSelfInfo() {
        // The flag must be set before any tab is selected, because each selection calls
        // _resetGrid, which reads it.
        _m_bIsShowSelf = true;
        long _selectedRaceId_3_VS_3 = _getUsuallyRaceId(EWCGPlayerParam.LATEST_SELECTED_RACE_3V3, WCGSingleton<WCGPlayerMgr>.instance.playerInfo);
        long _selectedRaceId_1_VS_1 = _getUsuallyRaceId(EWCGPlayerParam.LATEST_SELECTED_RACE_1V1, WCGSingleton<WCGPlayerMgr>.instance.playerInfo);
        _select_1_vs_1_Tab(_selectedRaceId_1_VS_1);
        _select_3_vs_3_Tab(_selectedRaceId_3_VS_3);
    }

    public void showOtherInfo(OtherPlayerInfo _otherInfo) {
        _m_bIsShowSelf = false;
        // Stored before the tabs are selected so that _resetGrid can call getTeamInfo on it.
        _m_oOtherInfo = _otherInfo;
        long _selectedRaceId_3_VS_3 = _getUsuallyRaceId(EWCGPlayerParam.LATEST_SELECTED_RACE_3V3, _otherInfo);
        long _selectedRaceId_1_VS_1 = _getUsuallyRaceId(EWCGPlayerParam.LATEST_SELECTED_RACE_1V1, _otherInfo);
        _select_1_vs_1_Tab(_selectedRaceId_1_VS_1);
        _select_3_vs_3_Tab(_selectedRaceId_3_VS_3);
    }

    /// <summary>
    /// Maps the value stored under the given parameter to a race through the race table and returns
    /// that race's raceId. When the table has no entry for that value, the prefab's defaulRaceID is
    /// returned instead.
    /// </summary>
    private long _getUsuallyRaceId(EWCGPlayerParam _teamConfigType, PlayerBaseInfo _baseInfo) {
        WCGRaceRefObj _raceRef = WCGSingleton<WCGRefCoreMgr>.instance.raceMap.getRef(_baseInfo[_teamConfigType]);
        return _raceRef != null ? _raceRef.raceId : wnd.defaulRaceID;
    }

    protected override void _onWndInitDone() {
        // Wraps each mono tab of both modes and routes its clicks to that mode's handler. Tabs are
        // kept in prefab order, which is the order the _reset_*_Tab methods search them.
        WCGGGUIWndPlayerDetailsRaceTab _raceTab = null;
        if (wnd.raceTabList_1_VS_1 != null) {
            for (int i = 0; i < wnd.raceTabList_1_VS_1.Count; i++) {
                _raceTab = new WCGGGUIWndPlayerDetailsRaceTab(wnd.raceTabList_1_VS_1[i]);
                _raceTab.clickDelegate = _onRaceTabClick_1_VS_1;
                _m_lTabList_1_VS_1.Add(_raceTab);
            }
        }
        if (wnd.raceTabList_3_VS_3 != null) {
            for (int i = 0; i < wnd.raceTabList_3_VS_3.Count; i++) {
                _raceTab = new WCGGGUIWndPlayerDetailsRaceTab(wnd.raceTabList_3_VS_3[i]);
                _raceTab.clickDelegate = _onRaceTabClick_3_VS_3;
                _m_lTabList_3_VS_3.Add(_raceTab);
            }
        }
        // Each grid wrapper is created only when its prefab reference exists. If either the actor
        // or the hero grid of a mode is missing, _resetGrid skips that mode's lineup.
        if (wnd._m_wActorGrid_1_VS_1 != null) {
            _m_wActorGrid_1_VS_1 = new WCGGGUIWndTeamLineupGrid(wnd._m_wActorGrid_1_VS_1);
        }
        if (wnd._m_wHeroGrid_1_VS_1 != null) {
            _m_wHeroGrid_1_VS_1 = new WCGGGUIWndTeamLineupGrid(wnd._m_wHeroGrid_1_VS_1);
        }
        if (wnd._m_wActorGrid_3_VS_3 != null) {
            _m_wActorGrid_3_VS_3 = new WCGGGUIWndTeamLineupGrid(wnd._m_wActorGrid_3_VS_3);
        }
        if (wnd._m_wHeroGrid_3_VS_3 != null) {
            _m_wHeroGrid_3_VS_3 = new WCGGGUIWndTeamLineupGrid(wnd._m_wHeroGrid_3_VS_3);
        }
    }

    /// <summary>
    /// 点击1 VS 1 种族标签
    /// </summary>
    /// <param name="_tab"></param>
    private void _onRaceTabClick_1_VS_1(WCGGGUIWndPlayerDetailsRaceTab _tab) {
        // Ignores null and a click on the tab already selected, so clicking the current tab again
        // does not refill the grids.
        if (_tab == null || _tab == _m_wCurTab_1_VS_1) {
            return;
        }
        _select_1_vs_1_Tab(_tab.raceId);
    }

    private void _select_1_vs_1_Tab(long _raceId) {
        // The tab returned by the search decides which team and race the grids are filled for.
        WCGGGUIWndPlayerDetailsRaceTab _tab = _reset_1_vs_1_Tab(_raceId);
        _resetGrid(_tab, _m_wActorGrid_1_VS_1, _m_wHeroGrid_1_VS_1);
    }

    private WCGGGUIWndPlayerDetailsRaceTab _reset_1_vs_1_Tab(long _raceId) {
        WCGGGUIWndPlayerDetailsRaceTab _tab = null;
        // The old tab is deselected first, so after a match only the new tab in this mode is
        // marked selected.
        if (_m_wCurTab_1_VS_1 != null) {
            _m_wCurTab_1_VS_1.setTabState(false);
        }
        if (_m_lTabList_1_VS_1 != null) {
            for (int i = 0; i < _m_lTabList_1_VS_1.Count; i++) {
                _tab = _m_lTabList_1_VS_1[i];
                if (_tab == null) {
                    continue;
                }
                // The first tab whose raceId equals the requested id wins; later tabs with the
                // same id are never selected.
                if (_tab.wnd.raceId == _raceId) {
                    _tab.setTabState(true);
                    _m_wCurTab_1_VS_1 = _tab;
                    break;
                }
            }
        }
        return _tab;
    }

    /// <summary>
    /// 点击3 VS 3 种族标签
    /// </summary>
    /// <param name="_tab"></param>
    private void _onRaceTabClick_3_VS_3(WCGGGUIWndPlayerDetailsRaceTab _tab) {
        if (_tab == null || _tab == _m_wCurTab_3_VS_3) {
            return;
        }
        _select_3_vs_3_Tab(_tab.raceId);
    }

    private void _select_3_vs_3_Tab(long _raceId) {
        WCGGGUIWndPlayerDetailsRaceTab _tab = _reset_3_vs_3_Tab(_raceId);
        _resetGrid(_tab, _m_wActorGrid_3_VS_3, _m_wHeroGrid_3_VS_3);
    }

    private WCGGGUIWndPlayerDetailsRaceTab _reset_3_vs_3_Tab(long _raceId) {
        WCGGGUIWndPlayerDetailsRaceTab _tab = null;
        if (_m_wCurTab_3_VS_3 != null) {
            _m_wCurTab_3_VS_3.setTabState(false);
        }
        if (_m_lTabList_3_VS_3 != null) {
            for (int i = 0; i < _m_lTabList_3_VS_3.Count; i++) {
                _tab = _m_lTabList_3_VS_3[i];
                if (_tab == null) {
                    continue;
                }
                if (_tab.wnd.raceId == _raceId) {
                    _tab.setTabState(true);
                    _m_wCurTab_3_VS_3 = _tab;
                    break;
                }
            }
        }
        return _tab;
    }

    private void _resetGrid(WCGGGUIWndPlayerDetailsRaceTab _tab, WCGGGUIWndTeamLineupGrid _actorGrid, WCGGGUIWndTeamLineupGrid _heroGrid) {
        // Team and race ids come from the tab's mono. The team id is only used for another
        // player's lineup; the local lineup is looked up by race id alone.
        long _teamId = _tab.teamId;
        long _raceId = _tab.raceId;
        if (_actorGrid != null && _heroGrid != null) {
            // Both grids must exist for any update; if either is missing, this mode's lineup is
            // left as it was.
            WCGBattleTeamInfo _teamInfo = _m_bIsShowSelf ? WCGSingleton<LANRARIABattleTeamSetting>.instance.getTeamBattleInfo(_raceId) : _m_oOtherInfo.getTeamInfo(_teamId, _raceId);
            _setLineup(_teamInfo, _actorGrid, _heroGrid);
        }
    }

    private void _setLineup(WCGBattleTeamInfo _teamInfo, WCGGGUIWndTeamLineupGrid _actorGrid, WCGGGUIWndTeamLineupGrid _heroGrid) {
        // A null team info clears both grids instead of leaving the previous race's lineup on
        // screen.
        bool _isTypeInfoEmpty = _teamInfo == null;
        if (_actorGrid != null) {
            if (_isTypeInfoEmpty) {
                _actorGrid.clearAll();
            } else {
                _actorGrid.setTeamLineupData(_teamInfo.ActorIds);
            }
        }
        if (_heroGrid != null) {
            if (_isTypeInfoEmpty) {
                _heroGrid.clearAll();
            } else {
                _heroGrid.setTeamLineupData(_teamInfo.HeroIds);
            }
        }
    }
}
