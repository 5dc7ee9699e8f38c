/*
 * Lets the player search guilds by name or id. Showing the window registers for search, guild-list
 * and join-request-list replies, clears the manager's previous search result, shows that empty
 * result in the grid and blanks the input field. A click validates the text and sends the search.
 * The search reply fills the grid from the list carried in the message, while the other two
 * replies redraw from the manager's stored search list.
 */
using UnityEngine;
using System.Collections.Generic;
using GarvaFen;

/// <summary>
/// 公会查询窗口
/// </summary>
public class WCGGGUIWndGuildSearch : _AWCGGGUIBasicWnd<WCGGGUIMonoGuildSearch>
{
	private static WCGGGUIWndGuildSearch _g_instance = new WCGGGUIWndGuildSearch();
	public static WCGGGUIWndGuildSearch instance
	{
		get
		{
			if (_g_instance == null)
			{
				_g_instance = new WCGGGUIWndGuildSearch();
			}
			return _g_instance;
		}
	}
	public WCGGGUIWndGuildSearch()
		: base(GarvaFen.EALUIWndLayer.NORMAL)
	{

	}

	protected override string _monoAssetPath
	{
		get { return WCGGGUIMonoGuildSearch.assetPath; }
	}
	protected override string _monoObjName
	{
		get { return WCGGGUIMonoGuildSearch.objName; }
	}

	protected override ALResourceCore _resourceCore
	{
		get { return WCGGameResCore.instance; }
	}

	protected override void _onShowWnd()
	{
		WinMsg.RegisterMsg(WinMsgType.ON_RET_SEARCH_GUILD_LIST, _onGetSearchGuildList);
		WinMsg.RegisterMsg(WinMsgType.ON_RET_QUERY_GUILD_LIST, _onGetQueryGuildList);
		WinMsg.RegisterMsg(WinMsgType.ON_RET_REQUEST_JOIN_GUILD_LIST, _onGetRequsetJoinGuildList);

		// Must come before the grid and _showNoSearchResult so the grid opens empty and the
		// "no result" tip starts hidden.
		WCGSingleton<WCGGuildMgr>.instance.resetSarchResult();

		if (_m_wGuildGrid != null)
		{
			_m_wGuildGrid.showWnd();
			_m_wGuildGrid.showItemList(WCGSingleton<WCGGuildMgr>.instance.searchGuildList);
		}

		if (wnd.inputText != null)
		{
			wnd.inputText.text = string.Empty;
		}

		_showNoSearchResult();
	}

	protected override void _onHideWnd()
	{
		WinMsg.UnregisterMsg(WinMsgType.ON_RET_SEARCH_GUILD_LIST, _onGetSearchGuildList);
		WinMsg.UnregisterMsg(WinMsgType.ON_RET_QUERY_GUILD_LIST, _onGetQueryGuildList);
		WinMsg.UnregisterMsg(WinMsgType.ON_RET_REQUEST_JOIN_GUILD_LIST, _onGetRequsetJoinGuildList);

		if (wnd.inputText != null)
		{
			wnd.inputText.text = string.Empty;
		}
	}

	protected override void _onReset()
	{
		if (_m_wGuildGrid != null)
		{
			_m_wGuildGrid.resetWnd();
		}
	}

	protected override void _onDiscard()
	{
		if (_m_wGuildGrid != null)
		{
			_m_wGuildGrid.discard();
		}
		_m_wGuildGrid = null;
	}

	protected override void _onWndInitDone()
	{
		if (null == wnd)
		{
			return;
		}

		if (wnd.monoGuildGrid != null)
		{
			_m_wGuildGrid = new WCGGGUIWndGuildGrid(wnd.monoGuildGrid);
		}

		ALUGUICommon.combineBtnClick(wnd.btnSearch, _onClickSearchButton);
	}

	public void refreshWindow()
	{
		if (_m_wGuildGrid != null)
		{
			_m_wGuildGrid.showItemList(WCGSingleton<WCGGuildMgr>.instance.searchGuildList);
		}
		// refreshWindow does not call showWnd on the grid, so it relies on the window having been
		// shown first.
		_showNoSearchResult();
	}

	private void _onClickSearchButton(GameObject _go)
	{
		if (wnd.inputText == null)
		{
			return;
		}

		// Empty input is rejected with a tip, and text the character checker flags as illegal is
		// rejected too, both before any request is sent.
		if (string.IsNullOrEmpty(wnd.inputText.text))
		{
			WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*name_or_id_can_be_null"));
			return;
		}
		
		if (WCGSingleton<WCGCharacterDetermineMgr>.instance.isIllegal(wnd.inputText.text))
		{
			WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*contains_special_characters"));
			return;
		}

		WCGSingleton<WCGGuildMgr>.instance.reqSearchGuild(wnd.inputText.text);
	}

	private void _onGetSearchGuildList(params object[] _objs)
	{
		if (wnd == null || !isShow)
		{
			return;
		}

		// The reply's first argument must be a list of guild infos; anything else, or null, leaves
		// the grid as it was.
		List<WCGCommonGuildInfo> lSearchList = _objs[0] as List<WCGCommonGuildInfo>;
		if (lSearchList == null)
		{
			return;
		}

		if (_m_wGuildGrid != null)
		{
			_m_wGuildGrid.showItemList(lSearchList);
		}
		// The empty-result tip still reads the manager's stored list and flag, not lSearchList.
		_showNoSearchResult();
	}

	private void _onGetQueryGuildList(params object[] _objs)
	{
		refreshWindow();
	}

	private void _onGetRequsetJoinGuildList(params object[] _objs)
	{
		refreshWindow();
	}

	private void _showNoSearchResult()
	{
		// The tip shows only once a search has been answered with no guilds, so a fresh window
		// with no search yet keeps it hidden.
		ALUGUICommon.setGameObjEnable(wnd.goNoGuildSearchResult, WCGSingleton<WCGGuildMgr>.instance.hasSearchResult && WCGSingleton<WCGGuildMgr>.instance.searchGuildList.Count == 0);
	}

	private WCGGGUIWndGuildGrid _m_wGuildGrid = null;
}
