/*
 * Shows the player's owned head icons in a grid, marks the icon in use, tracks one selected icon
 * and, on confirm, asks the player manager to switch to it. Showing the window, or calling init,
 * reads the in-use icon ID and the icon list from the player manager. It copies the list into
 * _m_lHeadIconList and sets the grid's item count, and each slot is bound by index in
 * _refreshItemwnd.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

using GarvaFen;

public class WCGGGUIWndHeadIconGrid : _AALUGUIBasicGridSubWnd<
	WCGGGUIMonoCommonHeadIconItem,
	WCGGGUIMonoHeadIconGrid,
	WCGGGUIWndCommonHeadIconItem>
{
	private WCGGGUIWndCommonHeadIconItem _m_wCurSelectHeadIconItem;
	/// <summary>
	/// Icon ID in use, read from the ICON player parameter on show. Items are compared with it to
	/// mark the in-use icon, and confirm compares with it to decide whether to send a change
	/// request.
	/// </summary>
	private long _m_lCurUseItem = 0;

	private List<WCGPlayerIconRefObj> _m_lHeadIconList
		= new List<WCGPlayerIconRefObj>();

	public WCGGGUIWndHeadIconGrid(WCGGGUIMonoHeadIconGrid _containerMono)
		: base(_containerMono)
	{

	}

	protected override WCGGGUIWndCommonHeadIconItem _createItemWnd(WCGGGUIMonoCommonHeadIconItem _itemMono)
	{
		WCGGGUIWndCommonHeadIconItem _HeadIconItem = new WCGGGUIWndCommonHeadIconItem(_itemMono);
		return _HeadIconItem;
	}
	protected override void _refreshItemwnd(WCGGGUIWndCommonHeadIconItem _itemWnd, int _itemIdx)
	{
		// Slots past the end of the list are bound to null. For example, with 5 icons, index 5
		// gets init(null).
		if (_itemIdx >= _m_lHeadIconList.Count)
		{
			_itemWnd.init(null);
			return;
		}
		_itemWnd.init(_m_lHeadIconList[_itemIdx]);

		// The in-use item also becomes the starting selection, so confirming without clicking
		// anything just hides the window.
		if (_itemWnd.IconID == _m_lCurUseItem)
		{
			_itemWnd.beUseShow(true);
			_m_wCurSelectHeadIconItem = _itemWnd;
		}
		_itemWnd.HeadIconClickAction += _onClickActor;
	}

	protected override void _onShowWnd()
    {
		_m_lCurUseItem = WCGSingleton<WCGPlayerMgr>.instance.playerInfo[EWCGPlayerParam.ICON];
        _setItemsList(WCGSingleton<WCGPlayerMgr>.instance.playerInfo.getAllPlayerIcon());
	}

	/// <summary>
	/// Reads the icon in use and the player's icons again and refills the grid.
	/// </summary>
	public void init()
	{
		_onShowWnd();
	}

	protected override void _onHideWnd()
	{
	}

	protected override void _onReset()
	{
		_clearAllActor();
	}

	protected override void _onDiscard()
    {
		_clearAllActor();
	}
	

	protected override void _onWndInitDone()
	{
		_m_wCurSelectHeadIconItem = null;
		if(wnd != null)
		{
			ALUGUICommon.combineBtnClick(
				wnd.comfirmBtn,
				_onComfirmClick);
			ALUGUICommon.combineBtnClick(
				wnd.returnBtm,
				_onRrturnClick);
		}
	}

	private void _setItemsList(List<WCGPlayerIconRefObj> _iconList)
	{
		// A null list leaves the previous icons and item count untouched.
		if (_iconList == null)
		{
			return;
		}
		_clearAllActor();
		_m_lHeadIconList.AddRange(_iconList);

		_refreshAllItem();
	}
	protected void _refreshAllItem()
	{
		if (_m_lHeadIconList == null)
		{
			setItemCount(0);
		}
		else
		{
			setItemCount(_m_lHeadIconList.Count);
		}
	}


	protected void _clearAllActor()
	{
		if (_m_lHeadIconList == null)
		{
			return;
		}
		_m_lHeadIconList.Clear();
	}

    private void _onRrturnClick(GameObject _go)
    {
		hideWnd();
	}

	protected void _onClickActor(WCGGGUIWndCommonHeadIconItem _HeadIconItem)
	{
		if (_HeadIconItem == null)
		{
			return;
		}
		if (_m_wCurSelectHeadIconItem != null)
		{
			_m_wCurSelectHeadIconItem.beSelectShow(false);
		}

		_m_wCurSelectHeadIconItem = _HeadIconItem;
		_m_wCurSelectHeadIconItem.beSelectShow(true);
	}

    private void _onComfirmClick(GameObject _go)
    {
		if (_m_wCurSelectHeadIconItem == null)
		{
			hideWnd();
			return;
		}

		// A request is sent only for a different icon, and this window stays open. The detail
		// window hides it when that window receives ON_PLAYER_INFO_CHANGE.
		if (_m_lCurUseItem != _m_wCurSelectHeadIconItem.IconID)
		{
			WCGSingleton<WCGPlayerMgr>.instance.RequestChangeIcon(_m_wCurSelectHeadIconItem.IconID);
		}
		else
		{
			hideWnd();
		}
		
	}
}
