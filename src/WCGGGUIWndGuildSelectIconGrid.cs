/*
 * Lists every guild icon from the reference data as a selectable button and tracks one selected
 * button. Buttons are pooled: created on demand, reused by index and hidden when the list is
 * shorter. Each new button's click is wired to onSelectItem, which moves the selection and
 * broadcasts ON_GUILD_ICON_SELECT. The icon list is redrawn each time the grid is shown.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class WCGGGUIWndGuildSelectIconGrid : _AWCGGGUIBasicSubWndContainer<WCGGGUIMonoCommonSelectButton, WCGGGUIMonoCommonSelectButtonGrid, WCGGGUIWndGuildIconISelectButton>
{
	public WCGGGUIWndGuildSelectIconGrid(WCGGGUIMonoCommonSelectButtonGrid _containerMono)
		: base(_containerMono)
	{

	}

	public WCGGuildIconRefObj selectIcon
	{
		get { return _m_wSelectItem != null ? _m_wSelectItem.guildIconRef : null; }
	}

	protected override WCGGGUIWndGuildIconISelectButton _createItemWnd(WCGGGUIMonoCommonSelectButton _itemMono)
	{
		return new WCGGGUIWndGuildIconISelectButton(_itemMono);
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

		_m_lItemGroupList = new List<WCGGGUIWndGuildIconISelectButton>();
	}

	public void disSelectIcon()
	{
		if (_m_wSelectItem == null)
		{
			return;
		}

		// Clears the selection without sending a message, so selectIcon returns null afterwards.
		_m_wSelectItem.setSelected(false);
		_m_wSelectItem = null;
	}

	private void _showIconList()
	{
		WCGGGUIWndGuildIconISelectButton result = null;
		WCGGuildIconRefObj iconRef = null;
		int i = 0;

		for (i = 0; i < WCGSingleton<WCGRefCoreMgr>.instance.guildIconList.Count; ++i)
		{
			iconRef = WCGSingleton<WCGRefCoreMgr>.instance.guildIconList[i];
			if (i >= _m_lItemGroupList.Count)
			{
				result = addItemWnd();
				if (result == null)
				{
					continue;
				}

				_m_lItemGroupList.Add(result);
				// The click handler is attached only when a button is first created, so reused
				// buttons are not subscribed twice across repeated shows.
				result.onClickSelectButton += onSelectItem;
			}
			else
			{
				result = _m_lItemGroupList[i];
			}

			result.showWnd();
			result.setItem(iconRef);
		}

		for (i = WCGSingleton<WCGRefCoreMgr>.instance.guildIconList.Count; i < _m_lItemGroupList.Count; ++i)
		{
			_m_lItemGroupList[i].hideWnd();
		}
	}

	public void selectItem(WCGGuildIconRefObj _selectIconRef)
	{
		if (_selectIconRef == null)
		{
			return;
		}

		WCGGGUIWndGuildIconISelectButton wnd = null;

		for (int i = 0; i < _m_lItemGroupList.Count; ++i)
		{
			wnd = _m_lItemGroupList[i];

			if (wnd == null)
			{
				continue;
			}

			// Each pooled button whose icon matches is passed to onSelectItem; if several match,
			// the last one ends up selected.
			if (wnd.guildIconRef == _selectIconRef)
			{
				onSelectItem(wnd);
			}
		}
	}

	private void onSelectItem(WCGGGUIWndGuildIconISelectButton _selectItem)
	{
		// Clicking the already selected button does nothing and sends no message. Otherwise the
		// old selection is cleared before the new one is marked.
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

			if (_m_wSelectItem.guildIconRef != null)
			{
				WinMsg.SendMsg(WinMsgType.ON_GUILD_ICON_SELECT, _m_wSelectItem.guildIconRef);
			}
		}
	}

	private List<WCGGGUIWndGuildIconISelectButton> _m_lItemGroupList = null;
	private WCGGGUIWndGuildIconISelectButton _m_wSelectItem = null;
}
