/*
 * Runs the in-battle communication window: a row of tabs, a face list and a quick-message grid,
 * shown as a single shared instance on the normal layer. _onWndInitDone wraps each tab mono in a
 * tab window and routes its clicks to _onSetSelectTab, then creates both panels hidden. Every show
 * clears the current selection and selects the mono's default tab. Choosing the FACE tab shows the
 * face list, and any other tab shows the quick-message grid filled from WCGBattleCommunicationMgr.
 * The close button, like sending a message from the grid, asks WCGGGUIWndBattleTopBar to close the
 * window.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;

public class WCGGGUIWndBattleCommunication : _AWCGGGUIBasicWnd<WCGGGUIMonoBattleCommunication> 
{
	/// <summary>
	/// Holds one wrapper per usable tab mono, in mono order; null entries, and entries without a
	/// toggle, are left out, so indices need not match wnd.monoTabList.
	/// </summary>
	private List<WCGGGUIWndBattleCommunicationTab> _m_lTabWndList;
	private WCGGGUIWndQuickMessageGrid _m_wQuickMessageGrid;
	private WCGGGUIWndFaceList _m_wFaceWnd;
	/// <summary>
	/// The tab currently shown as selected, or null before the first selection and right after each
	/// show.
	/// </summary>
	private WCGGGUIWndBattleCommunicationTab _m_wSelectTab;
	protected WCGGGUIWndBattleCommunication() 
		: base(GarvaFen.EALUIWndLayer.NORMAL)
	{
	}
	public static WCGGGUIWndBattleCommunication instance
	{
		get
		{
			if (_g_instance == null)
			{
				_g_instance = new WCGGGUIWndBattleCommunication();
			}
			return _g_instance;
		}
	}
	protected override string _monoAssetPath { get { return WCGGGUIMonoBattleCommunication.assetPath; }}
	protected override string _monoObjName { get { return WCGGGUIMonoBattleCommunication.objName; }}
	protected override GarvaFen.ALResourceCore _resourceCore { get { return WCGGameResCore.instance; }}
	/// <summary>
	/// Clearing the selection first matters because _onSetSelectTab ignores the tab that is already
	/// selected; without it, reopening on the same tab would skip showing its panel and reloading
	/// the message list.
	/// </summary>
	protected override void _onShowWnd()
	{
		if (_m_wSelectTab != null)
		{
			_m_wSelectTab.setSelected(false);
		}
		_m_wSelectTab = null;
		// An empty tab list leaves nothing selected and both panels stay as they were.
		if (_m_lTabWndList.Count > 0)
		{
			_setSelectTab(wnd.defaultShowTab);
		}
	}
	protected override void _onHideWnd()
	{
	}
	protected override void _onReset()
	{
		// Resets the child windows but keeps them, so they can be used again after a reset; only
		// _onDiscard releases them.
		if (null != _m_lTabWndList)
		{
			for (int i = 0; i < _m_lTabWndList.Count; i++)
			{
				_m_lTabWndList[i].resetWnd();
			}
		}
		if (_m_wFaceWnd != null)
		{
			_m_wFaceWnd.resetWnd();
		}
		if (_m_wQuickMessageGrid != null)
		{
			_m_wQuickMessageGrid.resetWnd();
		}
	}
	protected override void _onDiscard()
	{
		// After discard the tab list is null, so the window must go through _onWndInitDone again
		// before it can be shown.
		if (null != _m_lTabWndList)
		{
			for (int i = 0; i < _m_lTabWndList.Count; i++)
			{
				_m_lTabWndList[i].discard();
			}
			_m_lTabWndList.Clear();
			_m_lTabWndList = null;
		}
		if (_m_wQuickMessageGrid != null)
		{
			_m_wQuickMessageGrid.discard();
		}
		_m_wQuickMessageGrid = null;
		if (_m_wFaceWnd != null)
		{
			_m_wFaceWnd.discard();
		}
		_m_wFaceWnd = null;
	}
	protected override void _onWndInitDone()
	{
		if (wnd == null)
		{
			return;
		}
		_m_lTabWndList = new List<WCGGGUIWndBattleCommunicationTab>();
		if (wnd.monoTabList != null)
		{
			WCGGGUIBattleCommunicationTabMono _tabMono = null;
			WCGGGUIWndBattleCommunicationTab _tabWnd = null;
			for (int i = 0; i < wnd.monoTabList.Count; i++)
			{
				_tabMono = wnd.monoTabList[i];
				if (_tabMono == null || _tabMono.monoTab == null)
				{
					continue;
				}
				_tabWnd = new WCGGGUIWndBattleCommunicationTab(_tabMono.monoTab, _tabMono.type);
				_m_lTabWndList.Add(_tabWnd);
				// Each tab reports its own click through this delegate, so selection is handled in
				// one place for every tab.
				_tabWnd.clickSelectDelegate += _onSetSelectTab;
			}
		}
		if (null != wnd.monoQuickMessageGrid)
		{
			_m_wQuickMessageGrid = new WCGGGUIWndQuickMessageGrid(wnd.monoQuickMessageGrid);
			// Both panels start hidden, and only tab selection decides which one appears.
			_m_wQuickMessageGrid.hideWnd();
		}
		if (null != wnd.monoFaceWnd)
		{
			_m_wFaceWnd = new WCGGGUIWndFaceList(wnd.monoFaceWnd);
			_m_wFaceWnd.hideWnd();
		}
		ALUGUICommon.combineBtnClick(wnd.btnClose, _onClickCloseBtn);
	}
	/// <summary>
	/// Linear search that returns the first tab of the given type, or null when none matches;
	/// several tabs of one type would leave the later ones unreachable here.
	/// </summary>
	private WCGGGUIWndBattleCommunicationTab _getTabWndItem(EWCGBattleCommunicationType _type)
	{
		WCGGGUIWndBattleCommunicationTab _tabWnd = null;
		for (int i = 0; i < _m_lTabWndList.Count; i++)
		{
			_tabWnd = _m_lTabWndList[i];
			if (_tabWnd == null)
			{
				continue;
			}
			if (_tabWnd.tabType == _type)
			{
				return _tabWnd;
			}
		}
		return null;
	}
	/// <summary>
	/// If the default type has no tab, a null is passed on and the selection stays empty.
	/// </summary>
	private void _setSelectTab(EWCGBattleCommunicationType _type)
	{
		_onSetSelectTab(_getTabWndItem(_type));
	}
	private void _onSetSelectTab(WCGGGUIWndBattleCommunicationTab _tabItem)
	{
		// Clicking the selected tab again does nothing, so it never toggles off and never reloads
		// the list.
		if (_tabItem == null || _m_wSelectTab == _tabItem)
		{
			return;
		}
		if (_m_wSelectTab != null)
		{
			_m_wSelectTab.setSelected(false);
		}
		_m_wSelectTab = _tabItem;

		if (_m_wSelectTab != null)
		{
			_m_wSelectTab.setSelected(true);

			if (_m_wSelectTab.tabType == EWCGBattleCommunicationType.FACE)	//表情
			{
				if (_m_wFaceWnd != null)
				{
					_m_wFaceWnd.showWnd ();
				}
				if (_m_wQuickMessageGrid != null)
				{
					_m_wQuickMessageGrid.hideWnd();
				}
			}else{
				if (_m_wFaceWnd != null)
				{
					_m_wFaceWnd.hideWnd ();
				}
				// Every tab type other than FACE shows the quick message grid, and the list
				// is reloaded from the manager each time it is selected.
				if (_m_wQuickMessageGrid != null)
				{
					_m_wQuickMessageGrid.showWnd();
					_m_wQuickMessageGrid.setQuickMessageList(WCGSingleton<WCGBattleCommunicationMgr>.instance.quickMessageList);
				}
			}
		}
	}

	private void _onClickCloseBtn (GameObject _go)
	{
		WCGGGUIWndBattleTopBar.instance.autoCloseCommunicationWindow ();
	}
	/// <summary>
	/// Created by this static initializer; the getter above builds a new one whenever the field is
	/// null.
	/// </summary>
	private static WCGGGUIWndBattleCommunication _g_instance = new WCGGGUIWndBattleCommunication();
}
