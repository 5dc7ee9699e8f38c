/*
 * Runs the team setup window, where the player picks a race from a row of tabs and then moves
 * cards from four race card grids (three army tiers and one hero grid) into an army lineup and a
 * hero lineup, plus a house slot and a bow tower slot. Selecting a race clears both lineups,
 * reloads the grids and default slots, then replays that race's saved team through
 * setCacheActorSelect. Clicks go through setActorSelect and resumeActorSelect, which keep each
 * source grid and its lineup in step and refresh the tier tip. The fight or save button turns the
 * lineups into a WCGBattleTeamInfo, checks it against the dungeon's counts, saves it per race and
 * passes it to the team scene. Card chip and unlock messages are handled only while the window is
 * shown.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


#region UI   战队界面
//战队
public class WCGGGUIWndTeam : GarvaFen._ATALBasicUIWnd<WCGGGUIMonoTeam>
{
    /// <summary>
    /// Returns the shared window, creating one if the static field is null; the field is also
    /// filled when the type initializes.
    /// </summary>
    public static WCGGGUIWndTeam instance
    {
        get
        {
            if (_g_instance == null)
            {
                _g_instance = new WCGGGUIWndTeam();
            }

            return _g_instance;
        }
    }

    /// <summary>
    /// These three overrides give the base window the team prefab path, its object name and the
    /// resource core used to load it.
    /// </summary>
    protected override string _monoAssetPath
    {
        get { return WCGGGUIMonoTeam.assetPath; }
    }

    protected override string _monoObjName
    {
        get { return WCGGGUIMonoTeam.objName; }
    }

    protected override GarvaFen.ALResourceCore _resourceCore
    {
        get { return WCGGameResCore.instance; }
    }

    /// <summary>
    /// Tabs are built in _onWndInitDone. The selected tab is _m_wSelectRaceItem, and its wnd.raceId
    /// drives every grid reload, the saved team lookup and the team that is built on done.
    /// </summary>
    private List<WCGGGUIWndCommonRaceTabItem> _m_lRaceTabList;
    private WCGGGUIWndCommonRaceTabItem _m_wSelectRaceItem;

    /// <summary>
    /// Index matters: setSelectRace fills 0, 1 and 2 with army tiers 1, 2 and 3 and fills 3 with
    /// heroes. Every method that indexes by tier first checks that the list holds at least four
    /// grids.
    /// </summary>
    private List<WCGGGUIWndRaceArmsGrid> _m_lRaceArmsGridList;
    /// <summary>
    /// Filled from raceCarryItemList entries 0 and 1. Either one stays null when the prefab has
    /// fewer entries, and every use is guarded for that.
    /// </summary>
    private WCGGGUIWndCommonActorSubWnd _m_wHouseSubWnd;
    private WCGGGUIWndCommonActorSubWnd _m_wBowTowerSubWnd;
    /// <summary>
    /// The lineups the player builds. The army one is capped at dungeonRef.max_army_count and the
    /// hero one at max_hero_count, both read when the window is initialized.
    /// </summary>
    private WCGGGUIWndTeamUnitGrid _m_wTeamArmsSubWnd;
    private WCGGGUIWndTeamUnitGrid _m_wTeamHeroSubWnd;

    /// <summary>
    /// The team saved for the selected race, loaded in setCacheTeam. It is null when no team was
    /// saved and after a reset or discard.
    /// </summary>
    private WCGBattleTeamInfo _m_raceCacheTeamInfo;
    /// <summary>
    /// Filled by refreshTeamIds when done is clicked, then saved and handed to the scene.
    /// refreshTeamIds recreates it if _onDiscard has nulled it.
    /// </summary>
    private WCGBattleTeamInfo _m_btCurrentTeamInfo;

    private static WCGGGUIWndTeam _g_instance = new WCGGGUIWndTeam();
    /// <summary>
    /// The current team starts as an empty object rather than null, so refreshTeamIds can fill it
    /// on the first done click.
    /// </summary>
    protected WCGGGUIWndTeam() : base(GarvaFen.EALUIWndLayer.NORMAL)
    {
        _m_raceCacheTeamInfo = null;
        _m_btCurrentTeamInfo = new WCGBattleTeamInfo();
    }

    /// <summary>
    /// Registering here and unregistering in _onHideWnd keeps card messages from reaching a hidden
    /// window. The sub windows are shown before the race is reselected, so the grids exist when
    /// they are reloaded.
    /// </summary>
    protected override void _onShowWnd()
    {
        WinMsg.RegisterMsg(WinMsgType.CARD_ATLAS_CHIP_CHG, _onCardChipChg);
        WinMsg.RegisterMsg(WinMsgType.CARD_ATLAS_UNLOCK, _onCardUnlock);
        if (_m_lRaceArmsGridList != null)
        {
            for (int i = 0; i < _m_lRaceArmsGridList.Count; ++i)
            {
                _m_lRaceArmsGridList[i].showWnd();
            }
        }

        if (_m_wHouseSubWnd != null)
        {
            _m_wHouseSubWnd.showWnd();
        }

        if (_m_wBowTowerSubWnd != null)
        {
            _m_wBowTowerSubWnd.showWnd();
        }

        if (_m_wTeamArmsSubWnd != null)
        {
            _m_wTeamArmsSubWnd.showWnd();
        }
        if (_m_wTeamHeroSubWnd != null)
        {
            _m_wTeamHeroSubWnd.showWnd();
        }

		// Reopens on the last race the player saved. Because setSelectRace returns when the tab is
		// already selected, reopening on the same race keeps the current lineups instead of
		// reloading them. The fallback id 2000 is used as it stands; when no tab carries the
		// requested id, nothing is selected.
		if(WCGSingleton<LANRARIABattleTeamSetting>.instance.LastRaceTeam!=null
			&& WCGSingleton<LANRARIABattleTeamSetting>.instance.LastRaceTeam.RaceId>0 )
		{
			setSelectRace(WCGSingleton<LANRARIABattleTeamSetting>.instance.LastRaceTeam.RaceId);   
		}
        else
        {
            setSelectRace(2000L);
        }
        _showTabRedTip();
    }

    /// <summary>
    /// Must mirror the two registrations in _onShowWnd exactly, so that each show adds one handler
    /// and each hide removes it.
    /// </summary>
    protected override void _onHideWnd()
    {
        WinMsg.UnregisterMsg(WinMsgType.CARD_ATLAS_CHIP_CHG, _onCardChipChg);
        WinMsg.UnregisterMsg(WinMsgType.CARD_ATLAS_UNLOCK, _onCardUnlock);
    }

    /// <summary>
    /// Resets every tab and sub window but keeps the objects. It drops the cached team so the next
    /// race selection reads it again from the settings. The selected tab is left as it is.
    /// </summary>
    protected override void _onReset()
    {
        if (_m_lRaceTabList != null)
        {
            WCGGGUIWndCommonRaceTabItem _tabItem = null;
            for (int i = 0; i < _m_lRaceTabList.Count; ++i)
            {
                _tabItem = _m_lRaceTabList[i];
                if(_tabItem == null)
                {
                    continue;
                }

                _tabItem.resetWnd();
            }
        }

        if (_m_lRaceArmsGridList != null)
        {
            WCGGGUIWndRaceArmsGrid _actorSubWnd = null;

            for (int i = 0; i < _m_lRaceArmsGridList.Count; ++i)
            {
                _actorSubWnd = _m_lRaceArmsGridList[i];
                if (_actorSubWnd != null)
                {
                    _actorSubWnd.resetWnd();
                }
            }
        }

        if (_m_wHouseSubWnd != null)
        {
            _m_wHouseSubWnd.resetWnd();
        }

        if (_m_wBowTowerSubWnd != null)
        {
            _m_wBowTowerSubWnd.resetWnd();
        }

        if (_m_wTeamArmsSubWnd != null)
        {
            _m_wTeamArmsSubWnd.resetWnd();
        }

        if (_m_wTeamHeroSubWnd != null)
        {
            _m_wTeamHeroSubWnd.resetWnd();
        }

        _m_raceCacheTeamInfo = null;
    }

    /// <summary>
    /// Discards each sub window and nulls its reference so none outlives the prefab. The tab list
    /// is emptied but kept, while the grid list is nulled; _onWndInitDone builds both again.
    /// </summary>
    protected override void _onDiscard()
    {
        if (_m_lRaceTabList != null)
        {
            WCGGGUIWndCommonRaceTabItem _tabItem = null;
            for (int i = 0; i < _m_lRaceTabList.Count; ++i)
            {
                _tabItem = _m_lRaceTabList[i];
                if(_tabItem == null)
                {
                    continue;
                }

                _tabItem.discard();
            }
        }
        _m_lRaceTabList.Clear();

        if (_m_lRaceArmsGridList != null)
        {
            WCGGGUIWndRaceArmsGrid _actorSubWnd = null;

            for (int i = 0; i < _m_lRaceArmsGridList.Count; ++i)
            {
                _actorSubWnd = _m_lRaceArmsGridList[i];
                if (_actorSubWnd != null)
                {
                    _actorSubWnd.discard();
                }
            }
            _m_lRaceArmsGridList.Clear();
            _m_lRaceArmsGridList = null;
        }

        if (_m_wHouseSubWnd != null)
        {
            _m_wHouseSubWnd.discard();
        }
        _m_wHouseSubWnd = null;

        if (_m_wBowTowerSubWnd != null)
        {
            _m_wBowTowerSubWnd.discard();
        }
        _m_wBowTowerSubWnd = null;

        if (_m_wTeamArmsSubWnd != null)
        {
            _m_wTeamArmsSubWnd.discard();
        }
        _m_wTeamArmsSubWnd = null;

        if (_m_wTeamHeroSubWnd != null)
        {
            _m_wTeamHeroSubWnd.discard();
        }
        _m_wTeamHeroSubWnd = null;

        _m_raceCacheTeamInfo = null;

        _m_btCurrentTeamInfo = null;
    }

    /// <summary>
    /// Runs after the prefab loads. It wraps each mono part in its window class and wires that
    /// part's events back to this window, and it does nothing when wnd is null.
    /// </summary>
    protected override void _onWndInitDone()
    {
        if(wnd == null)
        {
            return;
        }

        if (wnd.raceArmsGridList != null)
        {
            WCGGGUIWndRaceArmsGrid _actorSubWnd = null;
            _m_lRaceArmsGridList = new List<WCGGGUIWndRaceArmsGrid>();

            // Each grid reports player clicks through onSetActorSelect and saved-team replays
            // through onSetCacheActorSelect. Prefab order decides which grid becomes which tier,
            // because setSelectRace assigns tiers by index.
            for (int i = 0; i < wnd.raceArmsGridList.Count; ++i)
            {
                _actorSubWnd = new WCGGGUIWndRaceArmsGrid(wnd.raceArmsGridList[i]);
				_actorSubWnd.onSetActorSelect += setActorSelect;
				_actorSubWnd.onSetCacheActorSelect += setCacheActorSelect;
                _m_lRaceArmsGridList.Add(_actorSubWnd);
            }
        }

        if (wnd.raceCarryItemList != null)
        {
            // The first carry item becomes the house slot and the second the bow tower slot. A
            // long press on either opens the card info scene.
            int _num = wnd.raceCarryItemList.Count;
            if(_num > 0)
            {
                _m_wHouseSubWnd = new WCGGGUIWndCommonActorSubWnd(wnd.raceCarryItemList[0]);
                _m_wHouseSubWnd.LongPressDelegate += _onLongPressActor;
            }

            if (_num > 1)
            {
                _m_wBowTowerSubWnd = new WCGGGUIWndCommonActorSubWnd(wnd.raceCarryItemList[1]);
                _m_wBowTowerSubWnd.LongPressDelegate += _onLongPressActor;
            }
        }

        if (wnd.teamArmsGrid != null)
        {
            // Lineup capacity comes from the team scene's dungeon ref. Only the army lineup gets
            // actorSubWndFunc, which is _setSubItemState, a hit test against the matching race
            // grid.
            _m_wTeamArmsSubWnd = new WCGGGUIWndTeamUnitGrid(wnd.teamArmsGrid, EWCGActorType.NORMAL, _ATWCGBasicUIScene<WCGGUISceneTeam>.instance.dungeonRef.max_army_count);
            _m_wTeamArmsSubWnd.onResumeActorSelect += resumeActorSelect;
            _m_wTeamArmsSubWnd.actorSubWndFunc += _setSubItemState;
        }

        if (wnd.teamHeroGrid != null)
        {
            _m_wTeamHeroSubWnd = new WCGGGUIWndTeamUnitGrid(wnd.teamHeroGrid, EWCGActorType.HERO, _ATWCGBasicUIScene<WCGGUISceneTeam>.instance.dungeonRef.max_hero_count);
            _m_wTeamHeroSubWnd.onResumeActorSelect += resumeActorSelect;
        }

        // Mono tabs that are null are skipped, so a tab's position in _m_lRaceTabList can differ
        // from its position in the prefab.
        if (_m_lRaceTabList == null)
        {
            _m_lRaceTabList = new List<WCGGGUIWndCommonRaceTabItem>();
        }
        if (wnd.raceTabList != null)
        {
            WCGGGUIMonoCommonRaceTabItem _monoTabItem = null;
            for (int i = 0; i < wnd.raceTabList.Count; ++i)
            {
                _monoTabItem = wnd.raceTabList[i];
                if(_monoTabItem == null)
                {
                    continue;
                }

                WCGGGUIWndCommonRaceTabItem _tabItem = new WCGGGUIWndCommonRaceTabItem(_monoTabItem);
                _m_lRaceTabList.Add(_tabItem);
                _tabItem.clickDelegate += _onClickRace;
            }
        }

        // Fight and save both run _onClickDoneBtn. The scene's isFight flag enables exactly one of
        // them.
        GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnReturn, _onClickReturnBtn);
        GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnFight, _onClickDoneBtn);
        GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnSave, _onClickDoneBtn);
        GarvaFen.ALUGUICommon.setGameObjEnable(wnd.btnSave, !_ATWCGBasicUIScene<WCGGUISceneTeam>.instance.isFight);
        GarvaFen.ALUGUICommon.setGameObjEnable(wnd.btnFight, _ATWCGBasicUIScene<WCGGUISceneTeam>.instance.isFight);
        GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnLockRaceTip, _onClickLockRaceTipBtn);


        // The rule button opens the rule scene with the title and content keys set on the prefab.
        if(wnd.monoRuleButton!=null)
        {
            GarvaFen.ALUGUICommon.combineBtnClick(wnd.monoRuleButton.btnRule,
                (UnityEngine.GameObject go) =>
                {
                    _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneRule>.instance.EnterScene(wnd.monoRuleButton.title_key,wnd.monoRuleButton.contetn_key);
                });
        }

        // The tip starts on the tier-1 text; _updateSelectTips changes it as tiers fill.
        GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtSelectTips, WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*recommendConditionLev1"));
    }

    /// <summary>
    /// Replays the team saved for the selected race. setSelectRace calls this last, after it has
    /// cleared the lineups and loaded the grids and default slots, so saved house and bow ids
    /// override the defaults. Each army grid receives the saved team and can push cards back
    /// through onSetCacheActorSelect. Every path, including the early returns, ends in
    /// _updateSelectTips.
    /// </summary>
    private void setCacheTeam()
    {
        if(_m_wSelectRaceItem == null)
        {
            _updateSelectTips();
            return;
        }

        // Null means this race has no saved team, so the lineups stay empty.
        _m_raceCacheTeamInfo = WCGSingleton<LANRARIABattleTeamSetting>.instance.getTeamBattleInfo(_m_wSelectRaceItem.wnd.raceId);
        if (_m_raceCacheTeamInfo == null)
        {
            _updateSelectTips();
            return;
        }

        if (_m_lRaceArmsGridList != null)
        {
            WCGGGUIWndRaceArmsGrid _actorSubWnd = null;

            for (int i = 0; i < _m_lRaceArmsGridList.Count; ++i)
            {
                _actorSubWnd = _m_lRaceArmsGridList[i];
                if (_actorSubWnd != null)
                {
                    _actorSubWnd.setCacheTeam(_m_raceCacheTeamInfo);
                }
            }
        }

        // House and bow tower from the cache are set only when the dungeon allows them, as the
        // defaults in setSelectRace are.
        if (_m_wHouseSubWnd != null && _ATWCGBasicUIScene<WCGGUISceneTeam>.instance.dungeonRef.can_use_house)
        {
            // The saved slot cards are built with a count of 1, just like the defaults, and only
            // when the dungeon allows the slot.
            _m_wHouseSubWnd.setCardInfo(new WCGCardInfo(WCGSingleton<WCGRefCoreMgr>.instance.actorMap.getRef(_m_raceCacheTeamInfo.HouseActorId), 1));
        }

        if (_m_wBowTowerSubWnd != null && _ATWCGBasicUIScene<WCGGUISceneTeam>.instance.dungeonRef.can_use_bow)
        {
            _m_wBowTowerSubWnd.setCardInfo(new WCGCardInfo(WCGSingleton<WCGRefCoreMgr>.instance.actorMap.getRef(_m_raceCacheTeamInfo.BowTowerActorId), 1));
        }

        _updateSelectTips();
    }

    /// <summary>
    /// Refreshes the red dot on every tab each time the window shows.
    /// </summary>
    private void _showTabRedTip()
    {
        for(int i=0;i< _m_lRaceTabList.Count;++i)
        {
            _m_lRaceTabList[i].showRedTip();
        }
    }

    /// <summary>
    /// Routes by actor type: heroes are looked up in the hero lineup and every other type in the
    /// army lineup. Returns false for a null ref or a missing lineup.
    /// </summary>
    public bool isArmsSelected(WCGActorRefObj _actorRef)
    {
        if(_actorRef == null)
        {
            return false;
        }

        WCGGGUIWndTeamUnitGrid _team = null;
        if (_actorRef.actor_type == EWCGActorType.HERO)
        {
            _team = _m_wTeamHeroSubWnd;
        }
        else
        {
            _team = _m_wTeamArmsSubWnd;
        }

        if (_team != null)
        {
            return _team.isActorSelected(_actorRef.id);
        }

        return false;
    }

    /// <summary>
    /// Number of army lineup units at tier _armsLev. It returns 0 when there is no army lineup, and
    /// the tier checks then treat every tier as empty.
    /// </summary>
    public int getSelectArmsCount(int _armsLev)
    {
        if(_m_wTeamArmsSubWnd != null)
        {
            return _m_wTeamArmsSubWnd.getSelectArmsCount(_armsLev);
        }

        return 0;
    }

    /// <summary>
    /// Linear search by race id that skips null tabs. An id that matches no tab leaves the current
    /// selection unchanged.
    /// </summary>
    public void setSelectRace(long _raceId)
    {
        WCGGGUIWndCommonRaceTabItem _tabItem = null;
        for (int i = 0; i < _m_lRaceTabList.Count; ++i)
        {
            _tabItem = _m_lRaceTabList[i];
            if(_tabItem == null)
            {
                continue;
            }
            if (_raceId == _tabItem.wnd.raceId)
            {
                setSelectRace(_tabItem);
                return;
            }
        }
    }

    /// <summary>
    /// Returns early when the tab is already selected, so clicking the current race again does not
    /// wipe the lineup. Otherwise the steps run in this order: deselect the old tab, select the new
    /// one, clear the lineups and slots, reload the four grids, set the default house and bow
    /// tower, replay the saved team, and show the unlock count.
    /// </summary>
    public void setSelectRace(WCGGGUIWndCommonRaceTabItem _tabItem)
    {
        if (_tabItem == null || _m_wSelectRaceItem == _tabItem)
        {
            return;
        }

        if (_m_wSelectRaceItem != null)
        {
            _m_wSelectRaceItem.setSelected(false);
        }
        _m_wSelectRaceItem = _tabItem;
        if (_m_wSelectRaceItem != null)
        {
            _m_wSelectRaceItem.setSelected(true);

            clearSelectedActor();

			// Each grid gets the race id, an actor type and a tier: index 0 gets NORMAL tier 1 and
			// index 3 gets HERO tier 0. setActorSelect and resumeActorSelect depend on this
			// mapping when they use recommend_condition - 1, or 3 for heroes. When there are fewer
			// than four grids, none is reloaded.
			if(_m_lRaceArmsGridList!=null&&_m_lRaceArmsGridList.Count > 3)
			{
	            if (_m_lRaceArmsGridList[0] != null)
	            {
	                _m_lRaceArmsGridList[0].setItemsList(_m_wSelectRaceItem.wnd.raceId, EWCGActorType.NORMAL, 1);
	            }
	            if (_m_lRaceArmsGridList[1] != null)
	            {
	                _m_lRaceArmsGridList[1].setItemsList(_m_wSelectRaceItem.wnd.raceId, EWCGActorType.NORMAL, 2);
	            }
	            if (_m_lRaceArmsGridList[2] != null)
	            {
	                _m_lRaceArmsGridList[2].setItemsList(_m_wSelectRaceItem.wnd.raceId, EWCGActorType.NORMAL, 3);
	            }
	            if (_m_lRaceArmsGridList[3] != null)
	            {
	                _m_lRaceArmsGridList[3].setItemsList(_m_wSelectRaceItem.wnd.raceId, EWCGActorType.HERO, 0);
	            }
			}

            // The default house is the race's first house actor, used only when the dungeon allows
            // houses. An empty list leaves the slot that clearSelectedActor emptied.
            if (_m_wHouseSubWnd != null && _ATWCGBasicUIScene<WCGGUISceneTeam>.instance.dungeonRef.can_use_house)
            {
                List<WCGActorRefObj> _raceActorList = WCGSingleton<WCGRefCoreMgr>.instance.getBattleRaceActors(_m_wSelectRaceItem.wnd.raceId, EWCGActorUnitType.HOUSE);
                if (_raceActorList.Count > 0)
                {
                    _m_wHouseSubWnd.setCardInfo(new WCGCardInfo(_raceActorList[0], 1));
                }
            }

            if (_m_wBowTowerSubWnd != null && _ATWCGBasicUIScene<WCGGUISceneTeam>.instance.dungeonRef.can_use_bow)
            {
                List<WCGActorRefObj> _raceActorList = WCGSingleton<WCGRefCoreMgr>.instance.getBattleRaceActors(_m_wSelectRaceItem.wnd.raceId, EWCGActorUnitType.BOW_TOWER);
                if (_raceActorList.Count > 0)
                {
                    _m_wBowTowerSubWnd.setCardInfo(new WCGCardInfo(_raceActorList[0], 1));
                }
            }

            //然后设置缓存的队伍数据
            setCacheTeam();
            _showUnlockCardNum();
        }
    }

    /// <summary>
    /// Shows unlocked and total card counts for the race. For example, 5 of 12 unlocked passes 5
    /// and 12 to the text; with no race card both are 0.
    /// </summary>
    private void _showUnlockCardNum()
    {
        if(_m_wSelectRaceItem == null)
        {
            return;
        }

        WCGRaceCardInfo _raceCard = WCGSingleton<WCGCardInfoMgr>.instance.getRaceCard(_m_wSelectRaceItem.wnd.raceId);
        int _unlockCardNum = _raceCard != null ? _raceCard.unlockCardCount : 0;
        int _allCardNum = _raceCard != null ? _raceCard.cardListCount : 0;
        GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtUnlockCardNum, WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*unlock_card_num", _unlockCardNum, _allCardNum));
    }

    /// <summary>
    /// The silent form of setActorSelect, used while a saved team is replayed. It makes no
    /// usability or tier-order check, shows no tips and leaves the tip refresh to setCacheTeam,
    /// which runs it once at the end.
    /// </summary>
    public void setCacheActorSelect(WCGCardInfo _cardInfo)
    {
        if (_cardInfo == null)
            return;

        if (_m_lRaceArmsGridList == null || _m_lRaceArmsGridList.Count < 4)
        {
            return;
        }

        WCGGGUIWndTeamUnitGrid _team = null;
        WCGGGUIWndRaceArmsGrid _actorLinkDataGird = null;

        bool _isFull = false;
        int _maxCount = 0;
        int _selectedNum = 0;
        // Heroes go to grid 3 under the hero cap. Army cards of tier 1 to 3 go to grid tier - 1
        // under the army cap; for example, recommend_condition 2 uses grid index 1.
        if (_cardInfo.actorRef.actor_type == EWCGActorType.HERO)
        {
            _team = _m_wTeamHeroSubWnd;
            _actorLinkDataGird = _m_lRaceArmsGridList[3];
            _maxCount = _ATWCGBasicUIScene<WCGGUISceneTeam>.instance.dungeonRef.max_hero_count;
        }
        else if (_cardInfo.actorRef.recommend_condition > 0 && _cardInfo.actorRef.recommend_condition < 4)
        {
            _team = _m_wTeamArmsSubWnd;
            _actorLinkDataGird = _m_lRaceArmsGridList[_cardInfo.actorRef.recommend_condition - 1];
            _maxCount = _ATWCGBasicUIScene<WCGGUISceneTeam>.instance.dungeonRef.max_army_count;
        }
        _selectedNum = _team.getSelectCount();
        // The lineup counts as full only when its count equals the cap; for example, a cap of 6
        // with 6 selected stops here.
        _isFull = _selectedNum == _maxCount;
        if (_isFull)
        {
            return;
        }

        //最后显示选中
        bool _isJoinSuccess = false;
        // The lineup takes the card only when the source grid accepted it, which keeps the grid's
        // marks and the lineup in step.
        if (_actorLinkDataGird != null)
        {
            _isJoinSuccess = _actorLinkDataGird.joinLineupActor(_cardInfo.actorRef);
        }
        
        if (_team != null && _isJoinSuccess)
        {
            _team.addActor(_cardInfo);
        }
    }

    /// <summary>
    /// Enforces tier order. Tier 1 is always allowed, tier 2 needs a tier-1 unit, and tier 3 needs
    /// both. Tier 1 is checked first, so asking for tier 3 with no tier-1 unit shows the tier-1
    /// tip. With one tier-1 unit and no tier-2 unit, tier 3 shows the tier-2 tip and returns false.
    /// </summary>
    public bool isSelectArms(int _armsLev)
    {
        if(_armsLev == 1)
        {
            return true;
        }

        if(getSelectArmsCount(1) == 0)
        {
            WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*recommendConditionLev1"));
            return false;
        }

        if(_armsLev == 3 && getSelectArmsCount(2) == 0)
        {
            WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*recommendConditionLev2"));
            return false;
        }

        return true;
    }

    /// <summary>
    /// Handles a click from a race grid. A deselect goes to resumeActorSelect. A select checks, in
    /// this order, that the card can be used, the tier order for army cards only, and the capacity,
    /// and only then joins the card to its grid and lineup. Null card info, actor ref or actor
    /// level ends the call with no effect.
    /// </summary>
    public void setActorSelect(WCGCardInfo _cardInfo, bool _isSelect)
    {
        if (_cardInfo == null || _cardInfo.actorRef == null || _cardInfo.actorLevel == null)
        {
            return;
        }

        if (!_isSelect)
        {
            resumeActorSelect(_cardInfo.actorRef, _cardInfo.cardLevel);
            return;
        }

        if(_m_lRaceArmsGridList == null || _m_lRaceArmsGridList.Count < 4)
        {
            return;
        }

        // This runs before the capacity check, so an unusable card shows its own tip even when the
        // lineup is full.
        if(WCGSingleton<WCGCardInfoMgr>.instance.isCardCanUse(_cardInfo.cardId)==false)
        {
            WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*card_has_no_use_num"));
            return;
        }

        //先判断是不是可以出现
        WCGGGUIWndTeamUnitGrid _team = null;
        WCGGGUIWndRaceArmsGrid _actorLinkDataGird = null;

        bool _isFull = false;
        int _maxCount = 0;
        int _selectedNum = 0;
        if (_cardInfo.actorRef.actor_type == EWCGActorType.HERO)
        {
            _team = _m_wTeamHeroSubWnd;
            _actorLinkDataGird = _m_lRaceArmsGridList[3];
            _maxCount = _ATWCGBasicUIScene<WCGGUISceneTeam>.instance.dungeonRef.max_hero_count;
        }
        else if (_cardInfo.actorRef.recommend_condition > 0 && _cardInfo.actorRef.recommend_condition < 4)
        {
            if (!isSelectArms(_cardInfo.actorRef.recommend_condition))
            {
                return;
            }

            _team = _m_wTeamArmsSubWnd;
            _actorLinkDataGird = _m_lRaceArmsGridList[_cardInfo.actorRef.recommend_condition - 1];
            _maxCount = _ATWCGBasicUIScene<WCGGUISceneTeam>.instance.dungeonRef.max_army_count;
        }
        _selectedNum = _team.getSelectCount();
        _isFull = _selectedNum == _maxCount;
        if (_isFull)
        {
            WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*ActorSelectIsFull"));
            return;
        }

        //最后显示选中
        bool _isJoinSuccess = false;
        if (_actorLinkDataGird != null)
        {
            _isJoinSuccess = _actorLinkDataGird.joinLineupActor(_cardInfo.actorRef);
        }

        if (_team != null && _isJoinSuccess)
        {
            _team.addActor(_cardInfo);
        }

        // The tip is refreshed even when the grid refused the card.
        _updateSelectTips();
    }

    /// <summary>
    /// The hit test handed to the army lineup. It picks the first race grid whose actor type and
    /// tier match the sub window's actor and tests whether the screen point lies inside that grid.
    /// Returns false when the sub window is null or no grid matches.
    /// </summary>
    private bool _setSubItemState(WCGGGUIWndCommonActorSubWnd _subWnd, Vector2 _pos)
    {
        if(_subWnd == null)
        {
            return false;
        }
        WCGGGUIWndRaceArmsGrid _raceArmsLev1SubWnd = null;
        for(int i = 0; i < _m_lRaceArmsGridList.Count; ++i)
        {
            _raceArmsLev1SubWnd = _m_lRaceArmsGridList[i];
            if (_raceArmsLev1SubWnd != null)
            {
                if(_raceArmsLev1SubWnd.ActorType == _subWnd.ActorRef.actor_type 
                    && _raceArmsLev1SubWnd.RecommendCondition == _subWnd.ActorRef.recommend_condition)
                {
                    return _cacluPosRef(_raceArmsLev1SubWnd, _pos);
                }
            }
        }

        return false;
    }

    /// <summary>
    /// Uses the full canvas's camera to map the screen point into UI space. Returns false when the
    /// grid or its wnd is null.
    /// </summary>
    private bool _cacluPosRef(WCGGGUIWndRaceArmsGrid _raceArmsLev1SubWnd, Vector2 _Vec)
    {
        if (_raceArmsLev1SubWnd == null || _raceArmsLev1SubWnd.wnd == null)
        {
            return false;
        }

        return RectTransformUtility.RectangleContainsScreenPoint(_raceArmsLev1SubWnd.wnd.GetComponent<RectTransform>(), _Vec, WCGSingleton<WCGGame>.instance.mainCamera.fullCanvas.worldCamera);
    }

    /// <summary>
    /// The reverse of setActorSelect. The card leaves its grid first and is removed from the lineup
    /// only if that worked. The leave is tried only when the actor belongs to the selected race, so
    /// a card from another race leaves the lineup unchanged. If removeActor fails, the method
    /// returns before refreshing the tip.
    /// </summary>
    public void resumeActorSelect(WCGActorRefObj _actorRef, int _lvl)
    {
        if (_actorRef == null)
        {
            return;
        }

        if (_m_lRaceArmsGridList == null || _m_lRaceArmsGridList.Count < 4)
        {
            return;
        }

        WCGGGUIWndTeamUnitGrid _team = null;
        WCGGGUIWndRaceArmsGrid _actorLinkDataGird = null;

        if (_actorRef.actor_type == EWCGActorType.HERO)
        {
            _team = _m_wTeamHeroSubWnd;
            _actorLinkDataGird = _m_lRaceArmsGridList[3];
        }
        else if (_actorRef.recommend_condition > 0 && _actorRef.recommend_condition < 4)
        {
            _team = _m_wTeamArmsSubWnd;
            _actorLinkDataGird = _m_lRaceArmsGridList[_actorRef.recommend_condition - 1];
        }

        bool _isLeaveSuccess = false;
        if (_actorLinkDataGird != null && _m_wSelectRaceItem != null && _actorRef.raceId == _m_wSelectRaceItem.wnd.raceId)
        {
            _isLeaveSuccess = _actorLinkDataGird.LeaveLineupActor(_actorRef);
        }

        if (_team != null && _isLeaveSuccess)
        {
            if (!_team.removeActor(_actorRef))
            {
                return;
            }
        }
        _updateSelectTips();
    }

    /// <summary>
    /// The tip names the lowest tier that is still empty. The tier-2 and tier-3 grids are greyed
    /// out until their lower tier has a unit; for example, with no tier-1 unit both are disabled.
    /// Once all tiers are filled, the tip is hidden, and it shows again when a tier empties.
    /// </summary>
    private void _updateSelectTips()
    {
        // The tip is enabled first and only the fully filled branch hides it. Only grids 1 and 2
        // are toggled here, so the tier-1 grid and the hero grid stay usable. The tiers are
        // checked in order, so counts of 0, 2 and 1 still report tier 1 as missing.
        GarvaFen.ALUGUICommon.setGameObjEnable(wnd.txtSelectTips, true);
        if (getSelectArmsCount(1) == 0)
        {
            GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtSelectTips, WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*recommendConditionLev1"));
            if(_m_lRaceArmsGridList != null && _m_lRaceArmsGridList.Count > 3)
            {
                _m_lRaceArmsGridList[1].setGridItemDisable(true);
                _m_lRaceArmsGridList[2].setGridItemDisable(true);
            }
            
        }
        else if (getSelectArmsCount(2) == 0)
        {
            GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtSelectTips, WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*recommendConditionLev2"));
            if (_m_lRaceArmsGridList != null && _m_lRaceArmsGridList.Count > 3)
            {
                _m_lRaceArmsGridList[1].setGridItemDisable(false);
                _m_lRaceArmsGridList[2].setGridItemDisable(true);
            }
        }
        else if (getSelectArmsCount(3) == 0)
        {
            GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtSelectTips, WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*recommendConditionLev3"));
            if (_m_lRaceArmsGridList != null && _m_lRaceArmsGridList.Count > 3)
            {
                _m_lRaceArmsGridList[1].setGridItemDisable(false);
                _m_lRaceArmsGridList[2].setGridItemDisable(false);
            }
        }
        else
        {
            GarvaFen.ALUGUICommon.setGameObjEnable(wnd.txtSelectTips,false);
            if (_m_lRaceArmsGridList != null && _m_lRaceArmsGridList.Count > 3)
            {
                _m_lRaceArmsGridList[1].setGridItemDisable(false);
                _m_lRaceArmsGridList[2].setGridItemDisable(false);
            }
        }
    }

    /// <summary>
    /// Tab click handler; a null tab is ignored.
    /// </summary>
    protected void _onClickRace(WCGGGUIWndCommonRaceTabItem _tabItem)
    {
        if (_tabItem == null)
        {
            return;
        }

        setSelectRace(_tabItem);
    }

    /// <summary>
    /// Builds _m_btCurrentTeamInfo from the screen: race id, army ids, hero ids and slot ids. Empty
    /// lineup cells become 0 and are then removed, so a lineup of 101, empty and 205 gives 101 and
    /// 205. Does nothing when no race is selected.
    /// </summary>
    private void refreshTeamIds()
    {
        if (_m_wSelectRaceItem == null)
        {
            return;
        }

        if(_m_btCurrentTeamInfo == null)
        {
            _m_btCurrentTeamInfo = new WCGBattleTeamInfo();
        }

        _m_btCurrentTeamInfo.setRaceId(_m_wSelectRaceItem.wnd.raceId);

        List<long> _actorIdsList = _m_wTeamArmsSubWnd.actorList.ConvertAll((WCGGGUIWndCommonActorSubWnd x) => 
        {
            if (x == null || x.ActorRef == null)
            {
                return 0L;
            }

            return x.ActorRef.id;
        });

        _actorIdsList.RemoveAll((long x) =>
        {
            return x <= 0;
        });

        _m_btCurrentTeamInfo.setActorIds(_actorIdsList);


        _actorIdsList = _m_wTeamHeroSubWnd.actorList.ConvertAll((WCGGGUIWndCommonActorSubWnd x) =>
        {
            if (x == null || x.ActorRef == null)
            {
                return 0L;
            }

            return x.ActorRef.id;
        });

        _actorIdsList.RemoveAll((long x) =>
        {
            return x <= 0;
        });

        _m_btCurrentTeamInfo.setHeroIds(_actorIdsList);


        // A slot with no card stores 0; when the slot window itself is missing, the earlier value
        // is left as it was.
        if(_m_wHouseSubWnd != null)
        {
            _m_btCurrentTeamInfo.setHouseActorId(_m_wHouseSubWnd.ActorRef != null ? _m_wHouseSubWnd.ActorRef.id : 0);
        }

        if(_m_wBowTowerSubWnd != null)
        {
            _m_btCurrentTeamInfo.setBowTowerActorId(_m_wBowTowerSubWnd.ActorRef != null ? _m_wBowTowerSubWnd.ActorRef.id : 0);
        }
    }

    private void _onClickReturnBtn(GameObject _go)
    {
        _ATWCGBasicUIScene<WCGGUISceneTeam>.instance.executeBackAction();
    }

    /// <summary>
    /// Checks run in this order: tier gaps, invalid cards, an empty army, no hero when the dungeon
    /// allows heroes, then a confirm prompt when the team is not full. The gap checks catch a
    /// higher tier whose lower tier is empty, such as tier 3 present with tier 2 empty.
    /// refreshTeamIds must run before the later checks, which read the team it fills.
    /// </summary>
    private void _onClickDoneBtn(GameObject _go)
    {
		if(getSelectArmsCount(3)>0&&getSelectArmsCount(2)==0)
		{
			WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*selectarmsraceunitlev2"));
			return;
		}

		if(getSelectArmsCount(2)>0&&getSelectArmsCount(1)==0)
		{
			WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*selectarmsraceunitlev1"));
			return;
		}
			
        refreshTeamIds();

        if (_m_btCurrentTeamInfo.IsHasInvalidCard())
        {
            WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*has_invalid_card"));
            return;
        }

        if (_m_btCurrentTeamInfo.ActorIds.Count == 0)
        {
            WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*selectarmsraceunit"));
            return;
        }

        if (_m_btCurrentTeamInfo.HeroIds.Count == 0 && _ATWCGBasicUIScene<WCGGUISceneTeam>.instance.dungeonRef.max_hero_count > 0)
        {
            WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*selectherounit"));
            return;
        }

        // A team below either cap asks for confirmation, for example 4 of 6 army units. Cancel
        // does nothing, and OK saves the team and continues exactly as a full team does.
        if (_m_btCurrentTeamInfo.ActorIds.Count < _ATWCGBasicUIScene<WCGGUISceneTeam>.instance.dungeonRef.max_army_count
            || _m_btCurrentTeamInfo.HeroIds.Count < _ATWCGBasicUIScene<WCGGUISceneTeam>.instance.dungeonRef.max_hero_count)
        {
            WCGPMesMgr.instance.showTwoBtnMes(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*currentlineupisnotfullintobattle"),
            WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*cancel"), null,
            WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*ok"), () =>
            {
                _cacheBattleTeam();
                _ATWCGBasicUIScene<WCGGUISceneTeam>.instance.onDoneAction(_m_btCurrentTeamInfo);
            });
        }
        else
        {
            _cacheBattleTeam();
            _ATWCGBasicUIScene<WCGGUISceneTeam>.instance.onDoneAction(_m_btCurrentTeamInfo);
        }
    }

    /// <summary>
    /// Locked race tabs only show a coming-soon tip.
    /// </summary>
    private void _onClickLockRaceTipBtn(GameObject _go)
    {
        WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*Coming_soon"));
    }

    /// <summary>
    /// Saves the team that refreshTeamIds built, keyed by race in the team settings. setSelectRace
    /// later restores it through setCacheTeam. It skips saving when either lineup or the race is
    /// missing.
    /// </summary>
    private void _cacheBattleTeam()
    {
        if (_m_wTeamArmsSubWnd == null || _m_wTeamHeroSubWnd == null || _m_wSelectRaceItem == null)
        {
            return;
        }

        WCGSingleton<LANRARIABattleTeamSetting>.instance.saveBattleTeam(_m_btCurrentTeamInfo);
    }

    /// <summary>
    /// Empties both lineups and both slots and resets the lineups' tier tracking. setSelectRace
    /// calls it before the grids reload so cards from the previous race do not remain.
    /// </summary>
    private void clearSelectedActor()
    {
        if (_m_wTeamArmsSubWnd != null)
        {
            _m_wTeamArmsSubWnd.resumeAllSelect();
        }
        if (_m_wTeamHeroSubWnd != null)
        {
            _m_wTeamHeroSubWnd.resumeAllSelect();
        }
        if (_m_wHouseSubWnd != null)
        {
            _m_wHouseSubWnd.setCardInfo(null);
        }
        if (_m_wBowTowerSubWnd != null)
        {
            _m_wBowTowerSubWnd.setCardInfo(null);
        }
        if (_m_wTeamHeroSubWnd != null)
        {
            _m_wTeamHeroSubWnd.resetArmsLev();
        }
        if (_m_wTeamArmsSubWnd != null)
        {
            _m_wTeamArmsSubWnd.resetArmsLev();
        }
    }

    /// <summary>
    /// Hides this window while the card info scene is open and shows it again through the singleton
    /// when that scene quits.
    /// </summary>
    protected void _onLongPressActor(WCGGGUIWndCommonActorSubWnd _actorWnd)
    {
        if (_actorWnd == null || _actorWnd.ActorRef == null)
        {
            return;
        }

        hideWnd();

        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneCardInfo>.instance.enterNewState(new WCGGGUIAddSceneCardInfo.CardInfoState(_actorWnd.CardInfo));
        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneCardInfo>.instance.regQuitDelegate(() =>
        {
            instance.showWnd();
        });
    }

    /// <summary>
    /// Finds the race grid whose actor type and tier match the card and refreshes that card in it.
    /// A card that no grid matches is ignored.
    /// </summary>
    private void _onCardUpdate(WCGActorRefObj refObj)
    {
        if(refObj == null)
        {
            return;
        }

        WCGGGUIWndRaceArmsGrid _armsGird = _m_lRaceArmsGridList.Find(subWnd => subWnd.ActorType == refObj.actor_type
                                                                                && subWnd.RecommendCondition == refObj.recommend_condition);
        if(_armsGird != null)
        {
            _armsGird.onCardUpdate(refObj.id);
        }
    }

    /// <summary>
    /// The actor id is read from argument index 2 of the message and cast to long; ids not found in
    /// the actor map are ignored.
    /// </summary>
    private void _onCardChipChg(params object[] objs)
    {
        WCGActorRefObj _actorRef = WCGSingleton<WCGRefCoreMgr>.instance.actorMap.getRef((long)objs[2]);
        if (_actorRef == null)
        {
            return;
        }

        _onCardUpdate(_actorRef);
    }

    private void _onCardUnlock(params object[] objs)
    {
        // For unlock messages the actor id is at index 0.
        WCGActorRefObj _actorRef = WCGSingleton<WCGRefCoreMgr>.instance.actorMap.getRef((long)objs[0]);
        if (_actorRef == null)
        {
            return;
        }
        _onCardUpdate(_actorRef);
    }

    /// <summary>
    /// The screen rect of card _id in the race card grids, for the tutorial to highlight; false when no grid shows it.
    /// </summary>
    public bool getUIRectWithActorID(long _id, out Rect _rect)
    {
        GameObject go = null;
        // Visits every item of every grid. The check that go is still null keeps only the first
        // match, and a missing list or no match leaves go null for getUIRect.
        for (int i = 0; null != _m_lRaceArmsGridList && i < _m_lRaceArmsGridList.Count; i++)
        {
            if (null != _m_lRaceArmsGridList[i])
                _m_lRaceArmsGridList[i].refreshAllItem((_item, _idx) => { if (null == go && null != _item.actorRef && _item.actorRef.id == _id) go = _item.getGameObj(); });
        }
        return _AWCGTutorialNoticeRectDealer.getUIRect(go, out _rect);
    }
}
#endregion UI  战队界面
