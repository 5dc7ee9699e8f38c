/*
 * Drives the player detail panel: portrait, name, UID, level and experience, win counts, current
 * and peak grade, per-race team tabs, and the head-icon and rename sub-windows. _onWndInitDone
 * wraps the child UI objects found on wnd in their window classes, hooks buttons and tab clicks,
 * and registers for ON_PLAYER_INFO_CHANGE; _onDiscard undoes each of these and drops the
 * references, while _onReset only resets the children. initPlayerDetailInfo fills the children
 * only if they already exist, so it needs _onWndInitDone to have run first. It fills the labels
 * from a WCGPlayerInfo and then selects the default race tab, which makes the race-setting grid
 * show that race's team. Later icon or name changes arrive through the message handler, which
 * updates the portrait and name and hides both sub-windows.
 */
using System.Collections.Generic;

using UnityEngine;

using GarvaFen;

public class WCGGGUIWndPlayerDetailInfo
	: _ATALBasicUIWnd<
	WCGGGUIMonoPlayerDetailInfo>
{
	/// <summary>
	/// Created eagerly, and the instance getter creates a new one if the field is ever null.
	/// Outside code reaches the window through instance, since the constructor is protected.
	/// </summary>
	private static WCGGGUIWndPlayerDetailInfo _g_instance = new WCGGGUIWndPlayerDetailInfo();

	private WCGGuiWndTexture _m_wtIconWnd;

	//某Tab下种族self有关部分
	private WCGGGUIWndPlayerRaceSettingGrid _m_wPlayerRaceSettingGrid;
	//Tab item集合
	private List<WCGGGUIWndCommonPlayerRaceTabItem> _m_lPlayerRaceTabItemList;

	//玩家等级
	private WCGGGUIWndGradeIcon _m_wCurGradesWnd;
	//玩家巅峰等级
	private WCGGGUIWndGradeIcon _m_wMaxGradesWnd;

	private WCGGGUIWndCommonPlayerRaceTabItem _m_sCurrentSelectTab;

	private WCGGGUIWndHeadIconGrid _m_wHeadIconGrid;

	private WCGGGUIWndChangePlayerName _m_wChangePlayerName;

	protected WCGGGUIWndPlayerDetailInfo()
		:base(EALUIWndLayer.ADDITION)
	{
	}
	public static WCGGGUIWndPlayerDetailInfo instance
	{
		get
		{
			if (_g_instance == null)
			{
				_g_instance = new WCGGGUIWndPlayerDetailInfo();
			}
			return _g_instance;
		}
	}

	public WCGGGUIWndChangePlayerName changePlayerName
	{
		get
		{
			return _m_wChangePlayerName;
		}
	}
	protected override string _monoAssetPath
	{
		get
		{
			return WCGGGUIMonoPlayerDetailInfo.assetPath;
		}
	}

	protected override string _monoObjName
	{
		get
		{
			return WCGGGUIMonoPlayerDetailInfo.objName;
		}
	}

	protected override ALResourceCore _resourceCore
	{
		get
		{
			return WCGGameResCore.instance;
		}
	}

	/// <summary>
	/// Reset releases the portrait texture and resets each child, but keeps the wrapper objects,
	/// the tab click handlers and the message registration; only _onDiscard removes those.
	/// </summary>
	protected override void _onReset()
    {
		if (_m_wtIconWnd != null)
        {
			_m_wtIconWnd.discardTexture();
        }

		if (_m_lPlayerRaceTabItemList != null)
        {
			WCGGGUIWndCommonPlayerRaceTabItem _TabItem = null;
			for (int i = 0; i < _m_lPlayerRaceTabItemList.Count; i++)
            {
				_TabItem = _m_lPlayerRaceTabItemList[i];
				if (_TabItem == null)
                {
					continue;
                }
				_TabItem.resetWnd();
            }
        }
		if (_m_wtIconWnd != null)
		{
			_m_wtIconWnd.discardTexture();
		}

		if (_m_wCurGradesWnd != null)
		{
			_m_wCurGradesWnd.resetWnd();
		}
		if (_m_wMaxGradesWnd != null)
		{
			_m_wMaxGradesWnd.resetWnd();
		}
		if (_m_wHeadIconGrid != null)
		{
			_m_wHeadIconGrid.resetWnd();
		}
		if (_m_wPlayerRaceSettingGrid != null)
		{
			_m_wPlayerRaceSettingGrid.resetWnd();
		}

		if (_m_wChangePlayerName != null)
        {
			_m_wChangePlayerName.resetWnd();
        }
	}

	protected override void _onDiscard()
	{
        if (_m_lPlayerRaceTabItemList != null)
        {
            WCGGGUIWndCommonPlayerRaceTabItem _tabItem = null;
            for (int i = 0; i < _m_lPlayerRaceTabItemList.Count; i++)
            {
                _tabItem = _m_lPlayerRaceTabItemList[i];
                if (_tabItem == null)
                {
                    continue;
                }
                // The handler is detached before discard so the discarded tab item no longer calls
                // back into this window.
                _tabItem.clickDelegate -= _OnClickSelectTabItem;
                _tabItem.discard();
            }
        }
        // The list exists only once _onWndInitDone has created it.
        if (_m_lPlayerRaceTabItemList != null)
        {
            _m_lPlayerRaceTabItemList.Clear();
        }
        _m_lPlayerRaceTabItemList = null;

        if (_m_wtIconWnd != null)
        {
            _m_wtIconWnd.discard();
        }
        _m_wtIconWnd = null;
        if (_m_wCurGradesWnd != null)
        {
            _m_wCurGradesWnd.discard();
        }
        _m_wCurGradesWnd = null;

        if (_m_wMaxGradesWnd != null)
        {
            _m_wMaxGradesWnd.discard();
        }
        _m_wMaxGradesWnd = null;
		if (_m_wHeadIconGrid != null)
		{
			_m_wHeadIconGrid.discard();
		}
		_m_wHeadIconGrid = null;

		if (_m_wPlayerRaceSettingGrid != null)
		{
			_m_wPlayerRaceSettingGrid.discard();
		}
		_m_wPlayerRaceSettingGrid = null;

		if (_m_wChangePlayerName != null)
        {
			_m_wChangePlayerName.discard();
        }
		_m_wChangePlayerName = null;

		// Pairs with the RegisterMsg at the end of _onWndInitDone; without it, the handler would
		// stay registered after the child wrappers are set to null.
		WinMsg.UnregisterMsg(
			WinMsgType.ON_PLAYER_INFO_CHANGE,
			_onPlayerInfoChg);
	}

	protected override void _onWndInitDone()
	{
		if (null == wnd)
		{
			return;
		}
		if (null != wnd.imgIcon)
		{
			_m_wtIconWnd = new WCGGuiWndTexture(wnd.imgIcon);
		}

		// An existing list is reused, so new tab items are appended to whatever it already holds.
		if (_m_lPlayerRaceTabItemList== null)
		{
			_m_lPlayerRaceTabItemList = new List<WCGGGUIWndCommonPlayerRaceTabItem>();
		}
		if (wnd.raceTabList != null)
		{
			WCGGGUIMonoCommonPlayerRaceTabItem _mono = null;
			for (int i = 0; i < wnd.raceTabList.Count; i++)
			{
				_mono = wnd.raceTabList[i];
				if (_mono == null)
				{
					continue;
				}
				WCGGGUIWndCommonPlayerRaceTabItem _TabItem = new WCGGGUIWndCommonPlayerRaceTabItem(_mono);
				_m_lPlayerRaceTabItemList.Add(_TabItem);
				_TabItem.clickDelegate += _OnClickSelectTabItem;
			}
			// No tab starts selected; initPlayerDetailInfo later selects the tab matching
			// wnd.defaulRaceID.
			_m_sCurrentSelectTab = null;
		}
		
		ALUGUICommon.combineBtnClick(
			wnd.btnClose,
			_onClickCloseBtn);
		ALUGUICommon.combineBtnClick(
			wnd.iconBtn,
			_onChangeHeadIconBtnClick);

		ALUGUICommon.combineBtnClick(
			wnd.changeNameBtn,
			_onChangeNameBtnClick);


		if (wnd.curGrade != null)
		{
			_m_wCurGradesWnd = new WCGGGUIWndGradeIcon(wnd.curGrade);
		}

		if (wnd.maxGrade != null)
		{
			_m_wMaxGradesWnd = new WCGGGUIWndGradeIcon(wnd.maxGrade);
		}
		if (wnd.headIconGridMono != null)
		{
			_m_wHeadIconGrid = new WCGGGUIWndHeadIconGrid(wnd.headIconGridMono);
		}

		if (wnd.playerRaceSettingGridMono != null)
		{
			_m_wPlayerRaceSettingGrid = new WCGGGUIWndPlayerRaceSettingGrid(wnd.playerRaceSettingGridMono);
		}

		if (wnd.changePlayerNameMono != null)
        {
			_m_wChangePlayerName = new WCGGGUIWndChangePlayerName(wnd.changePlayerNameMono);
		}

		WinMsg.RegisterMsg(
			WinMsgType.ON_PLAYER_INFO_CHANGE,
			_onPlayerInfoChg);
	}

	protected override void _onShowWnd()
	{
	}

	protected override void _onHideWnd()
	{
	}

	private void _onClickCloseBtn(GameObject _go)
	{
		_ATWCGBasicAdditionUIScene<WCGGGUIAddScenePlayerDetailInfo>.instance.quitScene();
	}

	public void initPlayerDetailInfo(WCGPlayerInfo _playerInfo)
	{
		if(_playerInfo == null)
        {
			return;
        }
		if (wnd != null)
		{
			if(wnd.monoRuleButton != null)
            {
				// The rule button is bound on each call here, not at init. It opens the rule scene
				// with the title and content keys configured on the button object.
				ALUGUICommon.combineBtnClick(
					wnd.monoRuleButton.btnRule,
					(GameObject _go) =>
					{
						_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneRule>.instance.EnterScene(wnd.monoRuleButton.title_key, wnd.monoRuleButton.contetn_key);
					});
            }
			
			if (_m_wtIconWnd != null)
			{
				_m_wtIconWnd.setTexture(_playerInfo.CurIcon);
			}
			ALUGUICommon.setLabelTxt(
				wnd.nameText,
				_playerInfo.PlayerName);

			if (wnd.uidShowList != null)
			{
				for (int i = 0; i < wnd.uidShowList.Count; i++)
				{
					// The UID-related objects are shown only when UID is nonzero, but the UID
					// label below is set either way.
					ALUGUICommon.setGameObjEnable(
						wnd.uidShowList[i], _playerInfo.UID != 0);
				}
			}

			ALUGUICommon.setLabelTxt(
				wnd.uidText,
				_playerInfo.UID);

			// The maximum comes from the level table entry for the player's LEVEL. With no entry
			// it stays 0, so the label reads, for example, "350/0" and the slider is left
			// unchanged.
			long _expMax = 0;
			if (WCGSingleton<WCGRefCoreMgr>.instance.expLevelMap.getRef(_playerInfo[EWCGPlayerParam.LEVEL]) != null)
            {
				_expMax = WCGSingleton<WCGRefCoreMgr>.instance.expLevelMap.getRef(_playerInfo[EWCGPlayerParam.LEVEL]).levle_exp;
			}
			ALUGUICommon.setLabelTxt(
				wnd.expText,
				string.Format("{0}/{1}", 
				WCGSingleton<WCGPlayerResourceMgr>.instance.getValue(EWCGCurrency.P_EXP),
				_expMax));

			ALUGUICommon.setLabelTxt(
				wnd.levelText,
				_playerInfo[EWCGPlayerParam.LEVEL]);

			// This is skipped at 0 to avoid dividing by zero. Otherwise 350 of 1000 gives 0.35; 1f
			// * keeps it from being integer division, and Clamp01 caps experience beyond the
			// maximum at 1.
			if (_expMax != 0)
			{
				ALUGUICommon.setSliderScale(wnd.expSlider,
					Mathf.Clamp01(1f * WCGSingleton<WCGPlayerResourceMgr>.instance.getValue(EWCGCurrency.P_EXP) / _expMax));
			}

			// The most recently selected race's name comes from the race table and is translated;
			// an ID with no table entry shows an empty label.
			if (WCGSingleton<WCGRefCoreMgr>.instance.raceMap.getRef(_playerInfo[EWCGPlayerParam.LATEST_SELECTED_RACE])!= null)
            {
				ALUGUICommon.setLabelTxt(
				wnd.usuallyRaceText,
				WCGSingleton<WCGTextTranslate>.instance.getLanguage(WCGSingleton<WCGRefCoreMgr>.instance.raceMap.getRef(_playerInfo[EWCGPlayerParam.LATEST_SELECTED_RACE]).race_name)
				);
			}
            else
            {
				ALUGUICommon.setLabelTxt(
				wnd.usuallyRaceText,
				string.Empty);
			}

			ALUGUICommon.setLabelTxt(
				wnd.totalwinTimeText,
				_playerInfo[EWCGPlayerParam.TOTALVICTORY]);

			ALUGUICommon.setLabelTxt(
				wnd.oneToOneTimeText,
				_playerInfo[EWCGPlayerParam.ONE_TO_ONE_WIN]);

			ALUGUICommon.setLabelTxt(
				wnd.TwoToTwoTimeText,
				_playerInfo[EWCGPlayerParam.TWO_TO_TWO_WIN]);
		}

		if (_m_wCurGradesWnd!=null)
		{
			_m_wCurGradesWnd.setGrades(_playerInfo);
		}
		if (_m_wMaxGradesWnd!=null)
		{
			// The peak grade is built from three parameters, with MAXSTARHONER cast to int,
			// whereas the current grade takes the whole player info.
			_m_wMaxGradesWnd.setGrades(_playerInfo[EWCGPlayerParam.MAXGRADES], (int)_playerInfo[EWCGPlayerParam.MAXSTARHONER], _playerInfo[EWCGPlayerParam.LEGENDSCORE]);
		}
		//战斗英雄信息初始化
		if(_m_wPlayerRaceSettingGrid != null)
        {
			// The race grid is seeded from the battle team setting and shows the last used team,
			// or the grid's own default race if there is none.
			_m_wPlayerRaceSettingGrid.init(WCGSingleton<LANRARIABattleTeamSetting>.instance);
		}

		//激活指定RaceTab
		if(wnd != null && wnd.defaulRaceID != 0 && _m_lPlayerRaceTabItemList != null)
        {
			WCGGGUIWndCommonPlayerRaceTabItem _tabItem = null;
			for (int i = 0; i < _m_lPlayerRaceTabItemList.Count; i++)
			{
				_tabItem = _m_lPlayerRaceTabItemList[i];
				if (_tabItem == null)
				{
					continue;
				}
				if(_tabItem.RaceID == wnd.defaulRaceID)
                {
					_OnClickSelectTabItem(_tabItem);
				}
			}
		}
	}

	//点击选择TabItem
	private void _OnClickSelectTabItem(WCGGGUIWndCommonPlayerRaceTabItem _tabItem)
	{
		// Clicking the tab that is already selected does nothing, so the race grid is not rebuilt.
		if (_tabItem == null || _m_sCurrentSelectTab == _tabItem)
		{
			return;
		}
		if(_m_sCurrentSelectTab!=null)
		{
			_m_sCurrentSelectTab.setSelected(false);
		}
		_m_sCurrentSelectTab = _tabItem;
		_m_sCurrentSelectTab.setSelected(true);
		// Rebuilds the race-setting grid with the team saved for this race ID, or with default
		// empty slots if no team matches.
		_m_wPlayerRaceSettingGrid.showRaceSetting(_m_sCurrentSelectTab.RaceID);
	}

	private void _onChangeNameBtnClick(GameObject _go)
	{
		if (_m_wChangePlayerName != null)
		{
			_m_wChangePlayerName.showWnd();
		}
	}

	private void _onChangeHeadIconBtnClick(GameObject _go)
	{
		// The icon grid opens only when the player manager returns an icon list; the grid reads
		// that list again when it is shown.
		if(WCGSingleton<WCGPlayerMgr>.instance.playerInfo.getAllPlayerIcon() == null)
        {
			return;
        }
		showHeadIconGrid();

	}

	/// <summary>
	/// Expects the changed WCGPlayerInfo as the first message argument. It refreshes only the
	/// portrait and name, then closes the icon and rename sub-windows.
	/// </summary>
	private void _onPlayerInfoChg(params object[] _objs)
	{
		WCGPlayerInfo playerInfo = _objs[0] as WCGPlayerInfo;

		_m_wtIconWnd.setTexture(playerInfo.CurIcon);
		ALUGUICommon.setLabelTxt(wnd.nameText, playerInfo.PlayerName);

		if(_m_wHeadIconGrid!=null)
        {
			_m_wHeadIconGrid.hideWnd();
		}

		if(_m_wChangePlayerName != null)
        {
			_m_wChangePlayerName.hideWnd();
		}
	}

	public void showHeadIconGrid()
    {
		if (_m_wHeadIconGrid!=null)
        {
			_m_wHeadIconGrid.showWnd();
        }
    }
}
