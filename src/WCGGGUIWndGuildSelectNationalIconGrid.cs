/*
 * Works like the guild-icon selection grid, but is fed from the national icon reference list and
 * broadcasts ON_GUILD_NATIONAL_ICON_SELECT with the chosen reference. Buttons are created on
 * demand, reused by index and hidden past the end of the list. The list is redrawn on each show,
 * and one button at a time is marked selected.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class WCGGGUIWndGuildSelectNationalIconGrid : _AWCGGGUIBasicSubWndContainer<WCGGGUIMonoCommonSelectButton, WCGGGUIMonoCommonSelectButtonGrid, WCGGGUIWndGuildNationalIconSelectButton>
{
	public WCGGGUIWndGuildSelectNationalIconGrid(WCGGGUIMonoCommonSelectButtonGrid _containerMono)
		: base(_containerMono)
	{

	}

	public WCGNationalIconRefObj selectIcon
	{
		get { return _m_wSelectItem != null ? _m_wSelectItem.nationalIconRef : null; }
	}

	protected override WCGGGUIWndGuildNationalIconSelectButton _createItemWnd(WCGGGUIMonoCommonSelectButton _itemMono)
	{
		return new WCGGGUIWndGuildNationalIconSelectButton(_itemMono);
	}

	protected override void _onShowWnd()
	{
		_showIconList();
	}

	protected override void _onHideWnd()
	{
	}

	protected override void _onReset()
	{
	}

	protected override void _onDiscard()
	{
	}

	protected override void _onWndInitDone()
	{
		if (wnd == null)
		{
			return;
		}

		_m_lItemGroupList = new List<WCGGGUIWndGuildNationalIconSelectButton>();
	}

	public void disSelectIcon()
	{
		if (_m_wSelectItem == null)
		{
			return;
		}

		_m_wSelectItem.setSelected(false);
		_m_wSelectItem = null;
	}

	private void _showIconList()
	{
		WCGGGUIWndGuildNationalIconSelectButton result = null;
		WCGNationalIconRefObj iconRef = null;

		int i = 0;

		for (i = 0; i < WCGSingleton<WCGRefCoreMgr>.instance.nationalIconList.Count; ++i)
		{
			iconRef = WCGSingleton<WCGRefCoreMgr>.instance.nationalIconList[i];
			if (i >= _m_lItemGroupList.Count)
			{
				result = addItemWnd();
				if (result == null)
				{
					continue;
				}

				_m_lItemGroupList.Add(result);
				// Subscribing only at creation ties each button's click to onSelectItem once,
				// however often the grid is shown.
				result.onClickSelectButton += onSelectItem;
			}
			else
			{
				result = _m_lItemGroupList[i];
			}

			result.showWnd();
			result.setItem(iconRef);
		}

		// Hides pooled buttons past the current list length; for example, 6 pooled buttons and 4
		// icons hide buttons 4 and 5.
		for (i = WCGSingleton<WCGRefCoreMgr>.instance.nationalIconList.Count; i < _m_lItemGroupList.Count; ++i)
		{
			_m_lItemGroupList[i].hideWnd();
		}
	}

	public void selectItem(WCGNationalIconRefObj _iconRef)
	{
		WCGGGUIWndGuildNationalIconSelectButton wnd = null;

		// Passes each pooled button whose reference matches _iconRef to onSelectItem; with several
		// matches the last one wins.
		for (int i = 0; i < _m_lItemGroupList.Count; ++i)
		{
			wnd = _m_lItemGroupList[i];

			if (wnd == null)
			{
				continue;
			}

			if (wnd.nationalIconRef == _iconRef)
			{
				onSelectItem(wnd);
			}
		}
	}

	private void onSelectItem(WCGGGUIWndGuildNationalIconSelectButton _selectItem)
	{
		// Reselecting the current button does nothing. A new selection first unmarks the previous
		// button, then marks itself and announces its reference if it has one.
		if (_selectItem == null || _m_wSelectItem == _selectItem)
		{
			return;
		}

		if (_m_wSelectItem != null)
		{
			_m_wSelectItem.setSelected(false);
		}

		_m_wSelectItem = _selectItem;

		if (_m_wSelectItem != null)
		{
			_m_wSelectItem.setSelected(true);

			if (_m_wSelectItem.nationalIconRef != null)
			{
				WinMsg.SendMsg(WinMsgType.ON_GUILD_NATIONAL_ICON_SELECT, _m_wSelectItem.nationalIconRef);
			}
		}
	}

	private List<WCGGGUIWndGuildNationalIconSelectButton> _m_lItemGroupList = null;
	private WCGGGUIWndGuildNationalIconSelectButton _m_wSelectItem = null;
}
