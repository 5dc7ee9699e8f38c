/*
 * Lets the user view and edit an existing room's settings: match type, dungeon, minimum join
 * grade, whether observers are allowed, and password. setRoomInfo loads the current values into
 * the widgets and also keeps them in the last* fields as a snapshot. The grade arrows move
 * nowJoinGrade using the room manager's previous/next grade lookups. Confirm checks the password,
 * compares the widgets with the snapshot, sends reqConfigCustomRoom only when something differs,
 * and then rolls the UI back. _onWndInitDone must build the tab lists before setRoomInfo or the
 * show and hide hooks can use them.
 */
using System.Collections.Generic;
using UnityEngine;
using GarvaFen;

/// <summary>
/// 房间设置界面
/// </summary>
public class WCGGGUIWndCustomBattleRoomChange : _AWCGGGUIBasicWnd<WCGGGUIMonoCustomBattleRoomChange>
{
	private List<WCGGCustomRoomMatchTab> _m_lTabList;

	#region dungeon副本网格
	private WCGGGUIWndCustomBattleDungeonGrid _m_wDungeonGrid = null;
	#endregion
	#region tab页签
	private WCGGCustomRoomMatchTab _m_wSelectTabView = null;
	#endregion
	#region 段位控制
	private WCGGGUIWndGradeIcon _m_wGradeIcon = null;
	#endregion

	/// <summary>
	/// These four fields hold the snapshot taken by setRoomInfo, which _isRoomSettingChanged
	/// compares against.
	/// </summary>
	private CustomBattleInfo lastCustomBattle = null;
	private WCGGradesRefObj lastJoinGrade = null;
	private bool _m_bLastIsCanOb = false;
	private string _m_sLastPwd = null;

	/// <summary>
	/// The grade shown on the icon and later sent; only the grade arrow buttons change it after
	/// setRoomInfo.
	/// </summary>
	private WCGGradesRefObj nowJoinGrade = null;

	/// <summary>
	/// Switch tabs for the observer setting; _m_wSelectIsCanObTabView is the one switched on, or
	/// null when none is.
	/// </summary>
	private List<WCGGGUIWndCommonSwitchTab> _m_lIsCanObTabList;
	private WCGGGUIWndCommonSwitchTab _m_wSelectIsCanObTabView = null;

	protected WCGGGUIWndCustomBattleRoomChange() : base(EALUIWndLayer.ADDITION)
	{

	}

	public static WCGGGUIWndCustomBattleRoomChange instance
	{
		get
		{
			if (null == _g_instance)
			{
				_g_instance = new WCGGGUIWndCustomBattleRoomChange();
			}
			return _g_instance;
		}
	}

	protected override string _monoAssetPath
	{
		get
		{
			return WCGGGUIMonoCustomBattleRoomChange.assetPath;
		}
	}
	protected override string _monoObjName
	{
		get
		{
			return WCGGGUIMonoCustomBattleRoomChange.objName;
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
	/// Clears the match type highlight; the next setRoomInfo call sets it again.
	/// </summary>
	protected override void _onShowWnd()
	{
		if (_m_wSelectTabView != null)
		{
			_m_wSelectTabView.setSelected(false);
			_m_wSelectTabView = null;
		}
	}
	/// <summary>
	/// Leaves no observer tab selected, so confirm does nothing until setRoomInfo selects one
	/// again.
	/// </summary>
	protected override void _onHideWnd()
	{
		_resetIsCanObTab();
	}
	protected override void _onReset()
	{
		if (null != _m_wDungeonGrid)
		{
			_m_wDungeonGrid.resetWnd();
		}
		if (null != _m_lTabList)
		{
			WCGGCustomRoomMatchTab _tabItem = null;
			for (int i = 0; i < _m_lTabList.Count; i++)
			{
				_tabItem = _m_lTabList[i];
				if (null == _tabItem)
				{
					continue;
				}
				_tabItem.resetWnd();
			}
			_m_lTabList.Clear();
		}
		if (null != _m_lIsCanObTabList)
		{
			WCGGGUIWndCommonSwitchTab _tabItem = null;
			for (int i = 0; i < _m_lIsCanObTabList.Count; i++)
			{
				_tabItem = _m_lIsCanObTabList[i];
				if (null == _tabItem)
				{
					continue;
				}
				_tabItem.resetWnd();
			}
			_m_lIsCanObTabList.Clear();
		}
		if(null != _m_wGradeIcon)
		{
			_m_wGradeIcon.resetWnd();
		}
	}
	protected override void _onDiscard()
	{
		if (null != _m_wDungeonGrid)
		{
			_m_wDungeonGrid.discard();
		}
		_m_wDungeonGrid = null;
		if (null != _m_lTabList)
		{
			WCGGCustomRoomMatchTab _tabItem = null;
			for (int i = 0; i < _m_lTabList.Count; i++)
			{
				_tabItem = _m_lTabList[i];
				if (null == _tabItem)
				{
					continue;
				}
				_tabItem.discard();
			}
			_m_lTabList.Clear();
			_m_lTabList = null;
		}
		if (null != _m_lIsCanObTabList)
		{
			WCGGGUIWndCommonSwitchTab _tabItem = null;
			for (int i = 0; i < _m_lIsCanObTabList.Count; i++)
			{
				_tabItem = _m_lIsCanObTabList[i];
				if (null == _tabItem)
				{
					continue;
				}
				_tabItem.discard();
			}
			_m_lIsCanObTabList.Clear();
			_m_lIsCanObTabList = null;
		}
		if(null != _m_wGradeIcon)
		{
			_m_wGradeIcon.discard();
		}
		_m_wGradeIcon = null;
	}
	/// <summary>
	/// Match type tabs get no click delegate here, so the user cannot change them; only
	/// _setSelectTab does. Observer tabs start switched off and send their clicks to
	/// _onSetSelectIsCanObTab.
	/// </summary>
	protected override void _onWndInitDone()
	{
		if(null == wnd)
		{
			return;
		}
		if (null != wnd.monoDungeonGrid)
		{
			_m_wDungeonGrid = new WCGGGUIWndCustomBattleDungeonGrid(wnd.monoDungeonGrid);
		}

		_m_lTabList = new List<WCGGCustomRoomMatchTab>();
		if (null != wnd.monoTabList)
		{
			WCGGGUICustomBattleMatchTypeTabMono _monoTab = null;
			WCGGCustomRoomMatchTab _tWnd = null;
			for (int i = 0; i < wnd.monoTabList.Count; i++)
			{
				_monoTab = wnd.monoTabList[i];
				if (_monoTab == null || null == _monoTab.monoTab)
				{
					continue;
				}
				_tWnd = new WCGGCustomRoomMatchTab(_monoTab.monoTab, _monoTab.type);
				_m_lTabList.Add(_tWnd);
			}
		}
		ALUGUICommon.combineBtnClick(wnd.btnClose, _onClickReturn);
		ALUGUICommon.combineBtnClick(wnd.btnReturn, _onClickReturn);		
		ALUGUICommon.combineBtnClick(wnd.btnConfirm, _onClickConfirmButton);

		ALUGUICommon.combineBtnClick(wnd.btnLastGrade, _onClickLastGradeButton);
		ALUGUICommon.combineBtnClick(wnd.btnNextGrade, _onClickNextGradeButton);

		_m_lIsCanObTabList = new List<WCGGGUIWndCommonSwitchTab>();
		if (null != wnd.monoIsCanObTabList)
		{
			WCGGGUIMonoCommonSwitchTab _monoTab = null;
			WCGGGUIWndCommonSwitchTab _tWnd = null;
			for(int i = 0; i < wnd.monoIsCanObTabList.Count; i++)
			{
				_monoTab = wnd.monoIsCanObTabList[i];
				if(_monoTab == null)
				{
					continue;
				}
				_tWnd = new WCGGGUIWndCommonSwitchTab(_monoTab);
				_tWnd.setSelected(false);
				_tWnd.clickDelegate += _onSetSelectIsCanObTab;
				_m_lIsCanObTabList.Add(_tWnd);
			}
		}

		if (null != wnd.monoGradeIcon)
		{
			_m_wGradeIcon = new WCGGGUIWndGradeIcon(wnd.monoGradeIcon);
		}

		// Starts the password snapshot as non-null, so the password check in _isRoomSettingChanged
		// runs even before setRoomInfo.
		_m_sLastPwd = string.Empty;
	}

	private void _resetIsCanObTab()
	{
		WCGGGUIWndCommonSwitchTab _tabItem = null;
		for (int i = 0; i < _m_lIsCanObTabList.Count; i++)
		{
			_tabItem = _m_lIsCanObTabList[i];
			if (null == _tabItem)
			{
				continue;
			}
			_tabItem.setSelected(false);
		}
		if (null != _m_wSelectIsCanObTabView)
		{
			_m_wSelectIsCanObTabView.setSelected(false);
		}
		_m_wSelectIsCanObTabView = null;
	}

	/// <summary>
	/// Both grade fields point to the same object, so the grade counts as unchanged until an arrow
	/// button is used. A null grade hides the icon.
	/// </summary>
	public void setRoomInfo(EWCGCustomMatchType _matchType, long _dungeonId, WCGGradesRefObj _gradeRef, bool _isCanOb, string _passWord)
	{
		this.lastCustomBattle = WCGSingleton<WCGCustomBattleRoomMgr>.instance.getCustomBattleInfo(_matchType, _dungeonId);
		_setSelectTab(_matchType);
		if (_m_wDungeonGrid != null)
		{
			_m_wDungeonGrid.refreshWindow(_matchType);
			_m_wDungeonGrid.selectCustomBattle(lastCustomBattle);
		}

		this.lastJoinGrade = this.nowJoinGrade = _gradeRef;
		if (null != _m_wGradeIcon && null != _gradeRef)
		{
			_m_wGradeIcon.showWnd();
			_m_wGradeIcon.setGrades(_gradeRef.id);
		}
		else if (null != _m_wGradeIcon)
		{
			_m_wGradeIcon.hideWnd();
		}

		this._m_bLastIsCanOb = _isCanOb;
		this.selectIsCanObTab(_isCanOb);

		this._m_sLastPwd = _passWord;
		if(null != wnd.inputPassWord)
		{
			wnd.inputPassWord.text = _passWord;
		}
	}
	

	#region 页签控制
	/// <summary>
	/// Every tab whose type matches is passed on in turn, so the last match stays selected.
	/// </summary>
	private void _setSelectTab(EWCGCustomMatchType _tabView)
	{
		WCGGCustomRoomMatchTab _tabItem = null;
		for (int i = 0; i < _m_lTabList.Count; i++)
		{
			_tabItem = _m_lTabList[i];
			if (null == _tabItem)
			{
				continue;
			}
			if (_tabItem.tabType == _tabView)
			{
				_onSetSelectTab(_tabItem);
			}
		}
	}
	/// <summary>
	/// Unlike the observer tabs, there is no same-item check, so selecting the current tab again
	/// simply re-applies setSelected(true).
	/// </summary>
	private void _onSetSelectTab(WCGGCustomRoomMatchTab _tabItem)
	{
		if (_m_wSelectTabView != null)
		{
			_m_wSelectTabView.setSelected(false);
		}
		_m_wSelectTabView = _tabItem;
		if (_m_wSelectTabView != null)
		{
			_m_wSelectTabView.setSelected(true);
		}
	}
	#endregion

	#region 特殊按键控制
	/// <summary>
	/// Selects each switch tab whose IsOn matches the requested value; if none matches, the earlier
	/// selection is kept.
	/// </summary>
	private void selectIsCanObTab(bool _isOn)
	{
		WCGGGUIWndCommonSwitchTab _tabItem = null;
		for (int i = 0; i < _m_lIsCanObTabList.Count; i++)
		{
			_tabItem = _m_lIsCanObTabList[i];
			if (null == _tabItem)
			{
				continue;
			}
			if (_tabItem.IsOn == _isOn)
			{
				_onSetSelectIsCanObTab(_tabItem);
			}
		}
	}
	/// <summary>
	/// Ignores null and repeat clicks. Otherwise it switches the old tab off before switching the
	/// new one on, so at most one observer tab is on.
	/// </summary>
	private void _onSetSelectIsCanObTab(WCGGGUIWndCommonSwitchTab _tabItem)
	{
		if (_tabItem == null || _m_wSelectIsCanObTabView == _tabItem)
		{
			return;
		}
		if (_m_wSelectIsCanObTabView != null)
		{
			_m_wSelectIsCanObTabView.setSelected(false);
		}
		_m_wSelectIsCanObTabView = _tabItem;
		if (_m_wSelectIsCanObTabView != null)
		{
			_m_wSelectIsCanObTabView.setSelected(true);
		}
	}
	#endregion

	private void _onClickReturn(GameObject _go)
	{
		WCGSingleton<WCGGUIQueueMgr>.instance.DoUIRollBackByEsc();
	}

	/// <summary>
	/// Checks grade (by reference), observer flag, password text, then dungeon, and returns true at
	/// the first difference. For example, with the grade and observer flag unchanged but a
	/// different password typed, it returns true at the third check. A null observer selection,
	/// input field or dungeon group skips that check.
	/// </summary>
	private bool _isRoomSettingChanged()
	{
		if(this.lastJoinGrade != this.nowJoinGrade)
		{
			return true;
		}
		if(this._m_wSelectIsCanObTabView != null && this._m_bLastIsCanOb != this._m_wSelectIsCanObTabView.IsOn)
		{
			return true;
		}
		if(this._m_sLastPwd != null && wnd.inputPassWord != null && !this._m_sLastPwd.Equals(wnd.inputPassWord.text))
		{
			return true;
		}
		if(this._m_wDungeonGrid != null && this._m_wDungeonGrid.selectDungeonGroup!= null && this._m_wDungeonGrid.selectDungeonGroup.customBattleRef != this.lastCustomBattle)
		{
			return true;
		}
		return false;
	}
	
	/// <summary>
	/// An empty password is accepted at once. Otherwise the text must pass the illegal character
	/// check, contain only digits and letters, and have a length within the configured inclusive
	/// range. For example, with a minimum of 4 and a maximum of 8, "ab1" fails the length check and
	/// "ab12" passes. Each failure shows a translated tip.
	/// </summary>
	private bool _checkPassWord()
	{
        if (string.IsNullOrEmpty(wnd.inputPassWord.text))
        {
            return true;
        }
        if (WCGSingleton<WCGCharacterDetermineMgr>.instance.isIllegal(wnd.inputPassWord.text))
        {
            WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*contains_special_characters"));
            return false;
        }
        if (!WCGCommon.IsNumOrLetter(wnd.inputPassWord.text))
        {
            WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*room_password_content_not_match"));
            return false;
        }
        if ((wnd.inputPassWord.text.Length < WCGSingleton<WCGRefCoreMgr>.instance.general.room_password_min_length) ||
                (wnd.inputPassWord.text.Length > WCGSingleton<WCGRefCoreMgr>.instance.general.room_password_max_length))
        {
            WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*room_password_length_not_match"));
            return false;
        }
		return true;
	}

	/// <summary>
	/// Without an observer selection or input field, the dialog stays open and nothing happens. A
	/// rejected password also keeps it open. A valid one closes it whether or not a request was
	/// sent.
	/// </summary>
	private void _onClickConfirmButton(GameObject _go)
	{
		if(this._m_wSelectIsCanObTabView == null || wnd.inputPassWord == null)
		{
			return;
		}

		if(!_checkPassWord())
		{
			return;
		}

		if (this._isRoomSettingChanged())
		{
			// Takes the dungeon from the grid's current selection rather than the snapshot, and
			// casts the grade id to int for the request.
			WCGSingleton<WCGCustomBattleRoomMgr>.instance.reqConfigCustomRoom(_m_wDungeonGrid.selectDungeonGroup.customBattleRef.dungeonId, (int)this.nowJoinGrade.id, this.wnd.inputPassWord.text, this._m_wSelectIsCanObTabView.IsOn);
		}
		
		WCGSingleton<WCGGUIQueueMgr>.instance.DoUIRollBackByEsc();
	}
	
	private void _setJoinGrade(WCGGradesRefObj _newGrade)
	{
		// A null next or previous grade, or one equal to the current one, is ignored.
		if(null == _newGrade || this.nowJoinGrade == _newGrade)
        {
            return;
        }

		this.nowJoinGrade = _newGrade;
		if (null != _m_wGradeIcon && null != _newGrade)
		{
			_m_wGradeIcon.showWnd();
			// The two zero arguments pass through to the grade icon as they stand.
			_m_wGradeIcon.setGrades(_newGrade.id, 0, 0);
		}
		else if (null != _m_wGradeIcon)
		{
			_m_wGradeIcon.hideWnd();
		}
    }

	/// <summary>
	/// Asks the manager for the grade next to nowJoinGrade in each direction; a null result leaves
	/// the grade as it is.
	/// </summary>
	private void _onClickLastGradeButton(GameObject _go)
	{
		_setJoinGrade(WCGSingleton<WCGCustomBattleRoomMgr>.instance.getLastGrade(this.nowJoinGrade));
	}
	private void _onClickNextGradeButton(GameObject _go)
	{
		_setJoinGrade(WCGSingleton<WCGCustomBattleRoomMgr>.instance.getNextGrade(this.nowJoinGrade));
	}

	private static WCGGGUIWndCustomBattleRoomChange _g_instance = new WCGGGUIWndCustomBattleRoomChange();
}
