/*
 * Fills a container of race-setting item windows with the cards of one battle team, or with empty
 * default slots. The base container creates item windows through _createItemWnd, which records
 * each one in _m_wRaceSettingItemList so _clearAllActor can discard them all before the next team
 * is shown. init stores the battle team setting and shows its last team, or else the team for the
 * grid's default race. showRaceSetting looks a team up by race ID in that setting's RaceTeamList.
 * A team's actor IDs fill slots first, then its hero IDs, with one item for each.
 */
using System.Collections.Generic;

using UnityEngine;

using GarvaFen;


public class WCGGGUIWndPlayerRaceSettingGrid
	: _ATALUGUISubWndBasicContainer<
	WCGGGUIMonoRaceSettingItem,
	WCGGGUIMonoPlayerRaceSettingGrid,
	WCGGGUIWndRaceSettingItem>
{
	private List<WCGGGUIWndRaceSettingItem> _m_wRaceSettingItemList;

	private LANRARIABattleTeamSetting _m_dBattleTeamSetting;
	private WCGBattleTeamInfo _m_dTempTeamInfo;
	private WCGGGUIWndRaceSettingItem _m_wRaceSettingTempItem;
	
	public WCGGGUIWndPlayerRaceSettingGrid(WCGGGUIMonoPlayerRaceSettingGrid _containerMono)
		:base(_containerMono)
	{
	}
	protected override WCGGGUIWndRaceSettingItem _createItemWnd(WCGGGUIMonoRaceSettingItem _itemMono)
	{
		WCGGGUIWndRaceSettingItem _wnd = new WCGGGUIWndRaceSettingItem(_itemMono);
		if(_wnd != null)
        {
			_m_wRaceSettingItemList.Add(_wnd);
        }
		return _wnd;
	}

	protected override void _onShowWnd()
    {
	}

	protected override void _onHideWnd()
	{
	}

	/// <summary>
	/// Reset only forgets the tracked items without discarding them; _onDiscard is what discards
	/// them.
	/// </summary>
	protected override void _onReset()
	{
		if(_m_wRaceSettingItemList!=null)
        {
			_m_wRaceSettingItemList.Clear();
		}
	}

	protected override void _onDiscard()
	{
		_clearAllActor();
		_m_wRaceSettingItemList = null;
	}

    protected override void _onWndInitDone()
    {
        if (_m_wRaceSettingItemList == null)
        {
			_m_wRaceSettingItemList = new List<WCGGGUIWndRaceSettingItem>();
		}

		if(wnd != null)
		{
			// Before any team is known, the grid shows wnd.defaultShowNum empty slots; for
			// example, 5 gives five items with no card.
			showDefault(wnd.defaultShowNum);
		}
	}

	private void _clearAllActor()
	{
		if (_m_wRaceSettingItemList != null)
		{
			WCGGGUIWndRaceSettingItem _wnd;
			for (int i = 0; i < _m_wRaceSettingItemList.Count; i++)
			{
				_wnd = _m_wRaceSettingItemList[i];
				if (_wnd == null)
				{
					continue;
				}
				_wnd.discard(); 
			}
			// The list is emptied after the discards so the next addItemWnd calls start a fresh
			// list.
			_m_wRaceSettingItemList.Clear();
		}
	}

	public void init(LANRARIABattleTeamSetting _battleTeamSetting)
	{
		if (_battleTeamSetting == null)
		{
			return;
		}
		_m_dBattleTeamSetting = _battleTeamSetting;
		if (_battleTeamSetting.LastRaceTeam != null)
        {
			_showRaceSetting(_battleTeamSetting.LastRaceTeam);
        }
        else
        {
			showRaceSetting(wnd.defaultRaceID);
        }
	}

	private void _showRaceSetting(WCGBattleTeamInfo _teamInfo)
	{
		_clearAllActor();

		// A null team shows the default empty slots instead of any cards.
		if (_teamInfo == null && wnd != null)
		{
			showDefault(wnd.defaultShowNum);
			return;
		}
		if (_teamInfo.ActorIds != null)
		{
			for (int i = 0; i < _teamInfo.ActorIds.Count; i++)
			{
				initItem(_teamInfo.ActorIds[i]);
			}
		}
		if (_teamInfo.HeroIds != null)
		{
			for (int i = 0; i < _teamInfo.HeroIds.Count; i++)
			{
				initItem(_teamInfo.HeroIds[i]);
			}
		}
	}

	private void  initItem(long _actorID)
	{
		_m_wRaceSettingTempItem = addItemWnd();
		if (_m_wRaceSettingTempItem == null)
        {
			return;
        }
		_m_wRaceSettingTempItem.initItem(_actorID);
	}

	private void showDefault(int _num)
    {
		for (int i = 0; i < _num; i++)
        {
			_m_wRaceSettingTempItem = addItemWnd();
        }        
    }

	public void showRaceSetting(long _raceID)
	{
		// With no setting from init yet, or with no team whose RaceId matches, the grid falls back
		// to the default empty slots.
		if (_m_dBattleTeamSetting == null)
		{
			_showRaceSetting(null);
			return;
		}
		for (int i = 0; i < _m_dBattleTeamSetting.RaceTeamList.Count; i++)
		{
			_m_dTempTeamInfo = _m_dBattleTeamSetting.RaceTeamList[i];
			if(_m_dTempTeamInfo == null)
            {
				continue;
            }
			if (_m_dTempTeamInfo.RaceId == _raceID)
			{
				_showRaceSetting(_m_dTempTeamInfo);
				return;
			}
		}
		_showRaceSetting(null);
	}
}
