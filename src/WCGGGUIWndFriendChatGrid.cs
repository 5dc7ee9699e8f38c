/*
 * Lists the chat history with one friend, borrowing its item windows from the friend window's pool
 * instead of instantiating them. setChatList removes the old rows, adds one row for each non-null
 * chat entry of the friend, and scrolls to the bottom on the next frame. chatFriendInfo reports
 * the friend whose history is shown.
 */
using GarvaFen;
using UnityEngine;
using System.Collections.Generic;

public class WCGGGUIWndFriendChatGrid : _AWCGGGUIBasicSubWndContainer<
	WCGGGUIMonoFriendChatItem,
	WCGGGUIMonoFriendChatGrid,
	WCGGGUIWndFriendChatItem>
{
	/// <summary>
	/// Rows currently shown; _clear removes each of them through removeItemWnd before refilling.
	/// </summary>
	List<WCGGGUIWndFriendChatItem> _m_lItemGroupList;
	private WCGFriendInfo _m_fiChatObj;
	public WCGGGUIWndFriendChatGrid(WCGGGUIMonoFriendChatGrid _continerMono)
		:base(_continerMono)
	{
		_m_fiChatObj = null;
	}

	public WCGFriendInfo chatFriendInfo
	{
		get
		{
			return _m_fiChatObj;
		}
	}
	
	/// <summary>
	/// Returns no mono, because _createItemWnd ignores its argument and takes an item from the
	/// friend window's pool.
	/// </summary>
	protected override WCGGGUIMonoFriendChatItem _instantiateItemMono (WCGGGUIMonoFriendChatItem _template)
	{
		return null;
	}
	
	protected override void _releaseItemMono (WCGGGUIMonoFriendChatItem _itemMono)
	{
		
	}
	
	protected override WCGGGUIWndFriendChatItem _createItemWnd (WCGGGUIMonoFriendChatItem _itemMono)
	{
		return WCGGGUIWndFriend.instance.popWCGGGUIWndFriendChatItem();
	}
	
	protected override void _discardItem (WCGGGUIWndFriendChatItem _itemWnd)
	{
		if (_itemWnd == null)
		{
			return ;
		}
		WCGGGUIWndFriend.instance.pushWCGGGUIWndFriendChatItem(_itemWnd);
	}
	
	protected override void _onShowWnd ()
	{
	}
	
	protected override void _onHideWnd ()
	{
	}
	
	/// <summary>
	/// Only empties the tracking list and leaves the item windows in place.
	/// </summary>
	protected override void _onReset ()
	{
		_m_lItemGroupList.Clear();
	}
	
	protected override void _onDiscard ()
	{
		_clear();
	}
	
	protected override void _onWndInitDone ()
	{
		if (null == wnd)
		{
			return;
		}
		_m_lItemGroupList = new List<WCGGGUIWndFriendChatItem>();
	}
	
	private void _clear()
	{
		if (_m_lItemGroupList != null)
		{
			WCGGGUIWndFriendChatItem _wItem = null;
			for (int i = 0; i < _m_lItemGroupList.Count; i++)
			{
				_wItem = _m_lItemGroupList[i];
				if (_wItem == null)
				{
					continue;
				}
				removeItemWnd(_wItem);
			}
			_m_lItemGroupList.Clear();
		}
		// Clearing the friend as well means chatFriendInfo is null whenever the grid is empty
		// after a clear.
		_m_fiChatObj = null;
	}
	public void setChatList(WCGFriendInfo _friend)
	{
		if (null == wnd)
		{
			return;
		}
		// The old rows are always removed, so passing a null friend leaves the list empty.
		_clear();
		_m_fiChatObj = _friend;
		if (_friend == null)
		{
			return ;
		}
		WCGFriendChatInfo _cInfo = null;
		WCGGGUIWndFriendChatItem _cItemWnd = null;
		for (int i = 0; i < _friend.chatInfoCount; i++)
		{
			_cInfo = _friend.getFriendChatInfoByIndex(i);
			if (_cInfo == null)
			{
				continue;
			}
			_cItemWnd = addItemWnd();
			if(_cItemWnd == null)
			{
				// A row that cannot be created is skipped, and the remaining messages are still
				// added.
				Debug.LogError("newContentItem == null,  content:   " + _cInfo.content);
				continue;
			}
			_m_lItemGroupList.Add(_cItemWnd);
			_cItemWnd.setChatConent(_cInfo);
		}
		// Scrolling is queued for the next frame rather than done here, after every row has been
		// added.
		ALMonoTaskMgr.instance.addNextFrameTask(new ALCommonActionMonoTask(()=>{
			//滚动视图
			moveToBottom();
		}));
	}
}
