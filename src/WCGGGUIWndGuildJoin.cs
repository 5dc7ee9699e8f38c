/*
 * Shows the recommended-guild list one page at a time. Showing the window registers for the
 * guild-list and apply-join messages and draws page zero from whatever the guild manager already
 * holds. It then asks the server for the join-request list and a fresh guild list, and the message
 * handlers redraw the current page when replies arrive. Page size comes from configuration at
 * init, and the grid, page label and arrow buttons are all refreshed through _refreshWindow.
 */
using UnityEngine;
using System.Collections.Generic;
using GarvaFen;

/// <summary>
/// 公会加入窗口
/// </summary>
public class WCGGGUIWndGuildJoin : _AWCGGGUIBasicWnd<WCGGGUIMonoGuildJoin>
{
	private static WCGGGUIWndGuildJoin _g_instance = new WCGGGUIWndGuildJoin();
	public static WCGGGUIWndGuildJoin instance
	{
		get
		{
			if (_g_instance == null)
			{
				_g_instance = new WCGGGUIWndGuildJoin();
			}
			return _g_instance;
		}
	}
	public WCGGGUIWndGuildJoin()
		: base(GarvaFen.EALUIWndLayer.NORMAL)
	{

	}

	protected override string _monoAssetPath
	{
		get { return WCGGGUIMonoGuildJoin.assetPath; }
	}
	protected override string _monoObjName
	{
		get { return WCGGGUIMonoGuildJoin.objName; }
	}

	protected override ALResourceCore _resourceCore
	{
		get { return WCGGameResCore.instance; }
	}

	protected override void _onShowWnd()
	{
		// Both handlers are removed again in _onHideWnd, so replies that come in while the window
		// is hidden are not received here.
		WinMsg.RegisterMsg(WinMsgType.ON_RET_QUERY_GUILD_LIST, _onGetRecommendGuildList);
		WinMsg.RegisterMsg(WinMsgType.ON_REQ_APPLY_JOIN_GUILD, _onApplyJoinGuildList);

		_m_iPageIndex = 0;
		_refreshWindow(WCGSingleton<WCGGuildMgr>.instance.getRecommendList(_m_iPageIndex * _m_iCount_Per_Page, _m_iCount_Per_Page));
		ALUGUICommon.setGameObjEnable(wnd.goNotRecommendGuildTip, WCGSingleton<WCGGuildMgr>.instance.recommendGuildList.Count == 0);
		WCGSingleton<WCGGuildMgr>.instance.reqRequestJoinGuildList();
		WCGSingleton<WCGGuildMgr>.instance.reqQueryGuildList();
	}

	protected override void _onHideWnd()
	{
		WinMsg.UnregisterMsg(WinMsgType.ON_RET_QUERY_GUILD_LIST, _onGetRecommendGuildList);
		WinMsg.UnregisterMsg(WinMsgType.ON_REQ_APPLY_JOIN_GUILD, _onApplyJoinGuildList);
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

		ALUGUICommon.combineBtnClick(wnd.btnLeft, _onLeftBtnClick);
		ALUGUICommon.combineBtnClick(wnd.btnRight, _onRightBtnClick);

		// A configured page size of zero or less falls back to 5 rows per page.
		_m_iCount_Per_Page = WCGSingleton<WCGRefCoreMgr>.instance.general.guild_recommend_count_per_page > 0 ? WCGSingleton<WCGRefCoreMgr>.instance.general.guild_recommend_count_per_page : 5;
		resetWindowState();
	}

	public void resetWindowState()
	{
		_m_iPageIndex = 0;
	}

	private void _refreshWindow(List<WCGCommonGuildInfo> _recommendGuildList)
	{
		_showGuildGrid(_recommendGuildList);

		// Left shows only after the first page and right only before the last. With 3 pages, index
		// 0 hides left and index 2 hides right.
		ALUGUICommon.setGameObjEnable(wnd.btnLeft, _m_iTotalPage > 0 && _m_iPageIndex > 0);
		ALUGUICommon.setGameObjEnable(wnd.btnRight, _m_iTotalPage > 0 && _m_iPageIndex < _m_iTotalPage - 1);

		// The label is one-based, so page index 0 reads as 1.
		ALUGUICommon.setLabelTxt(wnd.txtPage, _m_iPageIndex + 1);
	}

	private void _showGuildGrid(List<WCGCommonGuildInfo> _recommendGuildList)
	{
		int iTotalCount = WCGSingleton<WCGGuildMgr>.instance.recommendGuildList.Count;
		_m_iTotalPage = 0;
		// Page count is the ceiling of total over page size, with a floor of 1. For example, 12
		// guilds at 5 per page give 12/5 = 2, plus 1 for the remainder of 2, so 3 pages. 0 guilds
		// still give 1 page.
		if (iTotalCount <= _m_iCount_Per_Page)
		{
			_m_iTotalPage = 1;
		}
		else
		{
			_m_iTotalPage = iTotalCount / _m_iCount_Per_Page;
			if (iTotalCount % _m_iCount_Per_Page > 0)
			{
				_m_iTotalPage++;
			}
		}

		ALUGUICommon.setGameObjEnable(wnd.txtPage, iTotalCount != 0);

		if (_m_wGuildGrid != null)
		{
			_m_wGuildGrid.showWnd();
			_m_wGuildGrid.showItemList(_recommendGuildList);
		}
	}

	private void _onLeftBtnClick(GameObject _go)
	{
		if (_m_iPageIndex == 0)
		{
			return;
		}

		_m_iPageIndex--;

		_refreshWindow(WCGSingleton<WCGGuildMgr>.instance.getRecommendList(_m_iPageIndex * _m_iCount_Per_Page, _m_iCount_Per_Page));
	}

	private void _onRightBtnClick(GameObject _go)
	{
		// Stops at the last page; once _showGuildGrid has run, _m_iTotalPage is at least 1, so
		// this bound is a valid index.
		if (_m_iPageIndex == _m_iTotalPage - 1)
		{
			return;
		}

		_m_iPageIndex++;

		_refreshWindow(WCGSingleton<WCGGuildMgr>.instance.getRecommendList(_m_iPageIndex * _m_iCount_Per_Page, _m_iCount_Per_Page));
	}

	private void _onGetRecommendGuildList(params object[] _objs)
	{
		// Ignores replies while the window is not built or not visible. Otherwise it redraws the
		// current page index against the updated list and toggles the empty tip.
		if (wnd == null || !isShow)
		{
			return;
		}

		_refreshWindow(WCGSingleton<WCGGuildMgr>.instance.getRecommendList(_m_iPageIndex * _m_iCount_Per_Page, _m_iCount_Per_Page));
		ALUGUICommon.setGameObjEnable(wnd.goNotRecommendGuildTip, WCGSingleton<WCGGuildMgr>.instance.recommendGuildList.Count == 0);
	}

	private void _onApplyJoinGuildList(params object[] _objs)
	{
		if (wnd == null || !isShow)
		{
			return;
		}

		_refreshWindow(WCGSingleton<WCGGuildMgr>.instance.getRecommendList(_m_iPageIndex * _m_iCount_Per_Page, _m_iCount_Per_Page));
		ALUGUICommon.setGameObjEnable(wnd.goNotRecommendGuildTip, WCGSingleton<WCGGuildMgr>.instance.recommendGuildList.Count == 0);
	}

	private WCGGGUIWndGuildGrid _m_wGuildGrid = null;
	private int _m_iPageIndex;

	private int _m_iTotalPage;

	private int _m_iCount_Per_Page;
}
