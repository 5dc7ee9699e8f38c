/*
 * Runs the custom battle room screen, which uses tab toggles to switch between a room list child
 * window and a room creation child window. _onWndInitDone wraps each configured toggle in a tab
 * object whose click calls _onSetSelectTab. That method records the chosen tab in
 * _m_wSelectTabView and calls _onUpdateRoomView, which shows one child window and hides the other.
 * Showing the screen restores a tab and resets the room list request cooldown. Hiding it closes
 * both child windows.
 */
using System.Collections.Generic;
using UnityEngine;
using GarvaFen;

public class WCGGGUIWndCustomBattleRoom : _AWCGGGUIBasicWnd<WCGGGUIMonoCustomBattleRoom>
{
	/// <summary>
	/// Wraps one toggle together with the room tab type it stands for, and reports select clicks to
	/// the owning window through clickSelectDelegate.
	/// </summary>
	public class WCGGCustomBattleRoomMatchTab : _ATWCGGGUIWndToggleItem<WCGGGUIMonoCommonToggle>
	{
		private EWCGCustomBattleRoomTab _m_eTabType;
		public System.Action<WCGGGUIWndCustomBattleRoom.WCGGCustomBattleRoomMatchTab> clickSelectDelegate;
		public WCGGCustomBattleRoomMatchTab(WCGGGUIMonoCommonToggle _wnd, EWCGCustomBattleRoomTab _tabType) : base(_wnd)
		{
			_m_eTabType = _tabType;
		}
		public EWCGCustomBattleRoomTab tabType { get { return _m_eTabType; } }
		/// <summary>
		/// Clears the delegate so a discarded tab can no longer call back into the window.
		/// </summary>
		protected override void _onDiscard()
		{
			base._onDiscard();
			clickSelectDelegate = null;
		}
		/// <summary>
		/// Ignores the clicked GameObject and passes this wrapper, so the window can read its
		/// tabType.
		/// </summary>
		protected override void _onClickSelectButton(GameObject _go)
		{
			if (null != clickSelectDelegate)
			{
				clickSelectDelegate(this);
			}
		}
	}

	private List<WCGGCustomBattleRoomMatchTab> _m_lTabList;
	#region tab页签
	/// <summary>
	/// The tab currently selected, or null before the first selection; _onSetSelectTab compares
	/// against it to skip repeat clicks.
	/// </summary>
	private WCGGGUIWndCustomBattleRoom.WCGGCustomBattleRoomMatchTab _m_wSelectTabView = null;
	#endregion
	protected WCGGGUIWndCustomBattleRoom() : base(EALUIWndLayer.NORMAL)
	{
	}
	/// <summary>
	/// A static initializer creates the instance; the getter only rebuilds it if the field has been
	/// set to null.
	/// </summary>
	public static WCGGGUIWndCustomBattleRoom instance
	{
		get
		{
			if (null == _g_instance)
			{
				_g_instance = new WCGGGUIWndCustomBattleRoom();
			}
			return _g_instance;
		}
	}
	protected override string _monoAssetPath
	{
		get
		{
			return WCGGGUIMonoCustomBattleRoom.assetPath;
		}
	}
	protected override string _monoObjName
	{
		get
		{
			return WCGGGUIMonoCustomBattleRoom.objName;
		}
	}
	protected override ALResourceCore _resourceCore
	{
		get
		{
			return WCGGameResCore.instance;
		}
	}
	protected override void _onShowWnd()
	{
		// With no tab selected, or CREATE left selected, reopening starts on JOIN. If another tab
		// is still selected, calling _setSelectTab would stop at the same-tab check in
		// _onSetSelectTab, so the child windows are refreshed directly instead.
		if (_m_wSelectTabView == null || _m_wSelectTabView.tabType == EWCGCustomBattleRoomTab.CREATE)
		{
			_setSelectTab(EWCGCustomBattleRoomTab.JOIN);
		}
		else if (_m_wSelectTabView != null)
		{
			_onUpdateRoomView(_m_wSelectTabView.tabType);
		}
		
		WCGSingleton<WCGCustomBattleRoomMgr>.instance.resetReqRoomListCD();
	}
	protected override void _onHideWnd()
	{
		WCGGGUIWndCustomBattleRoomList.instance.hideWnd();
		WCGGGUIWndCustomBattleRoomCreate.instance.hideWnd();
	}
	/// <summary>
	/// Resets every tab wrapper and empties the list; _m_wSelectTabView keeps its reference.
	/// </summary>
	protected override void _onReset()
	{
		if (null != _m_lTabList)
		{
			WCGGGUIWndCustomBattleRoom.WCGGCustomBattleRoomMatchTab _tabItem = null;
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
	}
	/// <summary>
	/// Discarding each tab also clears its clickSelectDelegate, and the list is dropped, so
	/// _onWndInitDone must run again before tabs are used.
	/// </summary>
	protected override void _onDiscard()
	{
		if (null != _m_lTabList)
		{
			WCGGGUIWndCustomBattleRoom.WCGGCustomBattleRoomMatchTab _tabItem = null;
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
	}
	protected override void _onWndInitDone()
	{
		if(null == wnd)
		{
			return;
		}
		// This list must exist before _setSelectTab or _onShowWnd iterate it; entries with no
		// toggle are skipped and get no wrapper.
		_m_lTabList = new List<WCGGGUIWndCustomBattleRoom.WCGGCustomBattleRoomMatchTab>();
		if (null != wnd.monoTabList)
		{
			WCGGCustomBattleRooTabMono _monoTab = null;
			WCGGGUIWndCustomBattleRoom.WCGGCustomBattleRoomMatchTab _tWnd = null;
			for (int i = 0; i < wnd.monoTabList.Count; i++)
			{
				_monoTab = wnd.monoTabList[i];
				if (_monoTab == null || null == _monoTab.monoTab)
				{
					continue;
				}
				_tWnd = new WCGGGUIWndCustomBattleRoom.WCGGCustomBattleRoomMatchTab(_monoTab.monoTab, _monoTab.type);
				_tWnd.clickSelectDelegate += _onSetSelectTab;
				_m_lTabList.Add(_tWnd);
			}
		}
		ALUGUICommon.combineBtnClick(wnd.btnReturn, _onClickReturn);
	}
	#region 页签控制
	/// <summary>
	/// Passes each tab whose type matches to _onSetSelectTab, so if two tabs share a type the later
	/// one ends up selected; if no tab matches, the selection stays as it was.
	/// </summary>
	private void _setSelectTab(EWCGCustomBattleRoomTab _tabView)
	{
		WCGGGUIWndCustomBattleRoom.WCGGCustomBattleRoomMatchTab _tabItem = null;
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
	/// Clicking the tab that is already selected does nothing. Otherwise the old toggle is switched
	/// off before the new one is switched on and the child windows are swapped.
	/// </summary>
	private void _onSetSelectTab(WCGGGUIWndCustomBattleRoom.WCGGCustomBattleRoomMatchTab _tabItem)
	{
		if (_tabItem == null || _m_wSelectTabView == _tabItem)
		{
			return;
		}
		if (_m_wSelectTabView != null)
		{
			_m_wSelectTabView.setSelected(false);
		}
		_m_wSelectTabView = _tabItem;
		if (_m_wSelectTabView != null)
		{
			_m_wSelectTabView.setSelected(true);
			_onUpdateRoomView(_m_wSelectTabView.tabType);
		}
	}

	/// <summary>
	/// Any tab other than JOIN counts as the create view.
	/// </summary>
	private void _onUpdateRoomView(EWCGCustomBattleRoomTab _tabView)
	{
		if (_tabView == EWCGCustomBattleRoomTab.JOIN)
		{
			WCGGGUIWndCustomBattleRoomList.instance.showWnd();
			WCGGGUIWndCustomBattleRoomCreate.instance.hideWnd();
		}
		else
		{
			WCGGGUIWndCustomBattleRoomList.instance.hideWnd();
			WCGGGUIWndCustomBattleRoomCreate.instance.showWnd();
		}		
	}

	/// <summary>
	/// Goes through the same selection path as a click, so the toggle state and the visible child
	/// window stay in step.
	/// </summary>
	public void UpdateRoomView(EWCGCustomBattleRoomTab _tabView)
	{
		_setSelectTab(_tabView);
	}
	/// <summary>
	/// Clears the selection without touching the child windows.
	/// </summary>
	private void _disSelectTab()
	{
		if (_m_wSelectTabView == null)
		{
			return;
		}		
		_m_wSelectTabView.setSelected(false);
		_m_wSelectTabView = null;
	}
	#endregion
	/// <summary>
	/// Hands the return button to the UI queue manager's rollback.
	/// </summary>
	private void _onClickReturn(GameObject _go)
	{
		WCGSingleton<WCGGUIQueueMgr>.instance.DoUIRollBackByEsc();
	}
	private static WCGGGUIWndCustomBattleRoom _g_instance = new WCGGGUIWndCustomBattleRoom();
}
