/*
 * Shows the list of quick messages to send in battle, reusing its item windows between fills.
 * setQuickMessageList refills as many rows as there are messages, creating new rows only when the
 * list outgrows the existing ones, and hides the rows left over. Clicking a row asks
 * WCGBattleCommunicationMgr to send that message, and a successful send closes the communication
 * window through the top bar.
 */
using GarvaFen;
using UnityEngine;
using System;
using System.Collections.Generic;

public class WCGGGUIWndQuickMessageGrid : _AWCGGGUIBasicSubWndContainer<WCGGGUIMonoCommonSelectButton, 
	WCGGGUIMonoCommonSelectButtonGrid,
	WCGGGUIWndQuickMessageItem>
{
	/// <summary>
	/// Every row ever created, in display order, including hidden rows kept for later fills.
	/// </summary>
	List<WCGGGUIWndQuickMessageItem> _m_lItemGroupList;
	private WCGGGUIWndQuickMessageItem _m_wSelectItem;
	public WCGGGUIWndQuickMessageGrid(WCGGGUIMonoCommonSelectButtonGrid _containerMono)
		:base(_containerMono)
	{
		_m_wSelectItem = null;
	}
	public WCGGGUIWndQuickMessageItem selectItem
	{
		get
		{
			return _m_wSelectItem;
		}
	}
	protected override WCGGGUIWndQuickMessageItem _createItemWnd (WCGGGUIMonoCommonSelectButton _itemMono)
	{
		return new WCGGGUIWndQuickMessageItem (_itemMono);
	}
	
	protected override void _onShowWnd ()
	{
	}
	
	protected override void _onHideWnd ()
	{
	}
	
	protected override void _onReset ()
	{
	}
	
	protected override void _onDiscard(){
	}
	
	protected override void _onWndInitDone ()
	{
		if (wnd == null)
		{
			return;
		}
		_m_lItemGroupList = new List<WCGGGUIWndQuickMessageItem>();
	}
	public void setQuickMessageList(List<WCGQuickMessageRefObj> _messageList)
	{
		if (wnd == null || _messageList == null)
		{
			return ;
		}
		WCGGGUIWndQuickMessageItem _itemWnd = null;
		WCGQuickMessageRefObj _messageRef = null;
		int i = 0;
		for (i = 0; i < _messageList.Count; i++)
		{
			_messageRef = _messageList[i];
			// The click handler is attached only when a row is created, so reused rows never get a
			// second subscription.
			if (i >= _m_lItemGroupList.Count)
			{
				_itemWnd = addItemWnd();
				if (_itemWnd == null)
				{
					continue;
				}
				_m_lItemGroupList.Add(_itemWnd);
				_itemWnd.clickSelectDelegate += _onClickSelectButton;
			}else{
				_itemWnd = _m_lItemGroupList[i];
			}
			_itemWnd.showWnd();
			_itemWnd.setMessageItem(_messageRef);
		}
		// With five existing rows and three messages, rows 0 to 2 are refilled and rows 3 and 4
		// are hidden.
		for (i = _messageList.Count; i < _m_lItemGroupList.Count; i++)
		{
			_m_lItemGroupList[i].hideWnd();
		}
	}

	private void _onClickSelectButton(WCGGGUIWndQuickMessageItem _messageWndItem)
	{
		if (_messageWndItem == null || _messageWndItem.messageRef == null)
		{
			return;
		}
		// The window stays open when the manager reports that the send did not go through.
		if (WCGSingleton<WCGBattleCommunicationMgr>.instance.doSendQuickMessage(_messageWndItem.messageRef.id))
		{
			WCGGGUIWndBattleTopBar.instance.autoCloseCommunicationWindow();
		}
	}
}
