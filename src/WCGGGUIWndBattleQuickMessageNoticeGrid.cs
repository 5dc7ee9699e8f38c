/*
 * Lays out the quick-message notices, drawing its item windows from the notice window's cache
 * instead of instantiating them. addItem takes a pooled item, moves it to the end of the grid,
 * fills it with the player and message, and plays it. When the item's show time ends, a callback
 * returns it to the cache and stops tracking it. _m_lItemGroupList holds the notices still on
 * screen, so that a discard can return all of them at once.
 */
using GarvaFen;
using UnityEngine;
using System.Collections.Generic;

public class WCGGGUIWndBattleQuickMessageNoticeGrid : _AWCGGGUIBasicSubWndContainer<WCGGGUIMonoBattleQuickMessageNoticeItem,
	WCGGGUIMonoBattleQuickMessageNoticeGrid,
	WCGGGUIWndBattleQuickMessageNoticeItem>
{
	private List<WCGGGUIWndBattleQuickMessageNoticeItem> _m_lItemGroupList;
	public WCGGGUIWndBattleQuickMessageNoticeGrid(WCGGGUIMonoBattleQuickMessageNoticeGrid _containerMono)
		:base(_containerMono)
	{
	}
	/// <summary>
	/// Returns no mono, because _createItemWnd below ignores its argument and takes a ready-made
	/// item from the cache.
	/// </summary>
	protected override WCGGGUIMonoBattleQuickMessageNoticeItem _instantiateItemMono (WCGGGUIMonoBattleQuickMessageNoticeItem _template)
	{
		return null;
	}
	protected override void _releaseItemMono (WCGGGUIMonoBattleQuickMessageNoticeItem _mono)
	{
		
	}
	protected override WCGGGUIWndBattleQuickMessageNoticeItem _createItemWnd (WCGGGUIMonoBattleQuickMessageNoticeItem _itemMono)
	{
		return WCGGGUIWndBattleQuickMessageNotice.instance.popQuickMessageNoticeItem();
	}
	
	/// <summary>
	/// Items belong to the notice window's cache, so discarding one here only pushes it back.
	/// </summary>
	protected override void _discardItem (WCGGGUIWndBattleQuickMessageNoticeItem _itemWnd)
	{
		if (_itemWnd == null)
		{
			return ;
		}
		WCGGGUIWndBattleQuickMessageNotice.instance.pushQuickMessageNoticeItem(_itemWnd);
	}
	
	protected override void _onShowWnd ()
	{
	}
	
	protected override void _onHideWnd ()
	{
	}
	
	/// <summary>
	/// Only empties the tracking list; items go back to the cache in _clear and in each item's
	/// end-of-show callback.
	/// </summary>
	protected override void _onReset ()
	{
		if (_m_lItemGroupList != null)
		{
			_m_lItemGroupList.Clear();
		}
	}
	
	protected override void _onDiscard ()
	{
		_clear();
	}
	
	protected override void _onWndInitDone ()
	{
		if (wnd == null)
		{
			return;
		}
		_m_lItemGroupList = new List<WCGGGUIWndBattleQuickMessageNoticeItem>();
	}
	public void addItem(_AWCGOpponent _player, WCGQuickMessageRefObj _messageRef)
	{
		if (_player == null || _messageRef == null)
		{
			return ;
		}
		// Null here means the cache had no item to give, for example when the notice window was
		// built without a template.
		WCGGGUIWndBattleQuickMessageNoticeItem newItem = addItemWnd();
		if (newItem == null)
		{
			Debug.LogError( "newItem == null");
			return ;
		}
		// Moving the item to the end of its parent's children draws it above earlier notices and
		// places it last in the layout.
		newItem.getGameObj().transform.SetAsLastSibling();
		_m_lItemGroupList.Add(newItem);
		newItem.setMessageNotice(_player, _messageRef);
		// The callback captures newItem, so each notice returns itself to the cache and leaves the
		// list once its own show time is over.
		newItem.playerShow(()=>{
			WCGGGUIWndBattleQuickMessageNotice.instance.pushQuickMessageNoticeItem(newItem);
			_m_lItemGroupList.Remove(newItem);
		});
	}
	private void _clear()
	{
		if (_m_lItemGroupList != null)
		{
			WCGGGUIWndBattleQuickMessageNoticeItem _wItem = null;
			for (int i = 0; i < _m_lItemGroupList.Count; i++)
			{
				_wItem = _m_lItemGroupList[i];
				if (_wItem == null)
				{
					continue;
				}
				WCGGGUIWndBattleQuickMessageNotice.instance.pushQuickMessageNoticeItem(_wItem);
			}
			_m_lItemGroupList.Clear();
		}
	}
}
