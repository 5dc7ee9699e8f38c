/*
 * Keeps the friend rows in sync with the friend manager's friendList, which it sorts first, and
 * handles the per-row delete and detail clicks. refreshWindow rebuilds the rows by index.
 * onRemoveFriend and onFriendInfoChanged each change a single row found by UID, without
 * re-sorting. The item list is created in _onWndInitDone and cleared on reset and discard.
 */
using System.Collections.Generic;

public class WCGGGUIWndFriendGrid : GarvaFen._ATALUGUISubWndBasicContainer<WCGGGUIMonoFriendItem, WCGGGUIMonoFriendGrid, WCGGGUIWndFriendItem>
{
	//---------------------------------------------------variable--------------------------------------------------

	//---var---
	protected List<WCGGGUIWndFriendItem> _m_lItemList;

	//---tmp---
	protected WCGGGUIWndFriendItem tempWndItem;

	//--------------------------------------------------function---------------------------------------------------

	//---constructive function---

	public WCGGGUIWndFriendGrid( WCGGGUIMonoFriendGrid _wnd ) : base ( _wnd )
	{
	}

	//---public function---

	//---protected function---

	protected override WCGGGUIWndFriendItem _createItemWnd ( WCGGGUIMonoFriendItem _itemMono )
	{
		return new WCGGGUIWndFriendItem ( _itemMono );
	}

	protected override void _onShowWnd ()
	{
	}
	
	protected override void _onHideWnd ()
    {
	}
	
	protected override void _onReset ()
	{
		_m_lItemList.Clear();
	}
	
	protected override void _onDiscard ()
	{
		_m_lItemList.Clear();
	}

	protected override void _onWndInitDone ()
	{
		if(null == wnd)
		{
			return;
		}

		_m_lItemList = new List<WCGGGUIWndFriendItem>();
	}

	//刷新界面
	public void refreshWindow()
	{
		List<WCGFriendInfo> tFriendList = WCGSingleton<WCGFriendMgr>.instance.friendList;
		// Sorts the manager's own list in place with the default comparer, so the new order is
		// seen by every other reader too. WCGFriendInfo must be comparable or Sort throws.
		tFriendList.Sort();

		WCGFriendInfo tFriendInfo;
		for(int i = 0; i < tFriendList.Count; ++i)
		{
			tFriendInfo = tFriendList[i];
			if(i >= _m_lItemList.Count)
			{
				tempWndItem = addItemWnd();
				if(tempWndItem == null)
				{
					continue;
				}
				// Handlers are subscribed only when a row is created, so reused rows keep their
				// existing handlers.
				tempWndItem.clickDelect += _clickDelect;
				tempWndItem.clickDetail += _clickDetail;
				_m_lItemList.Add(tempWndItem);
			}
			else
			{
				tempWndItem = _m_lItemList[i];
			}

			tempWndItem.setItem(tFriendInfo);
		}
		
		// Rows past the list's count are removed from the end, which keeps the indices of earlier
		// rows valid.
		for(int i = _m_lItemList.Count - 1; i >= tFriendList.Count; --i)
		{
			tempWndItem = _m_lItemList[i];
			removeItemWnd(tempWndItem);
			_m_lItemList.Remove(tempWndItem);
		}
	}

	public void onRemoveFriend(long _uId)
	{
		// The row is removed at once, with no delete animation, unlike application and
		// recommendation rows.
		tempWndItem = _m_lItemList.Find((WCGGGUIWndFriendItem friendSubWnd) =>{return friendSubWnd.friendData != null && friendSubWnd.friendData.getUID() == _uId;});
		if(tempWndItem != null)
		{
			removeItemWnd(tempWndItem);
			_m_lItemList.Remove(tempWndItem);
		}
	}

	public void onFriendInfoChanged(WCGFriendInfo _friend)
	{
        if(_friend == null)
        {
            return;
        }

		tempWndItem = _m_lItemList.Find((WCGGGUIWndFriendItem friendSubWnd) =>{return friendSubWnd.friendData != null && friendSubWnd.friendData.getUID() == _friend.getUID();});
		if(tempWndItem != null)
		{
			tempWndItem.setItem(_friend);
		}
	}

    private void _clickDelect(WCGGGUIWndFriendItem _wndItem)
    {
        if(_wndItem == null || _wndItem.friendData == null)
        {
            return;
        }
        var tUId = _wndItem.friendData.getUID();
        // Cancel has no callback, and confirm only sends the delete request. The row is removed
        // later by onRemoveFriend, which the list window calls when it receives ON_REMOVE_FRIEND.
        WCGPMesMgr.instance.showTwoBtnMes(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*is_confirm_delect_friend", _wndItem.friendData.getName())
        , WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*cancel"), null, WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*confirm"), () =>
        {
            // The friend UID is taken when the dialog opens, so it matches the name shown in the
            // dialog.
            WCGSingleton<WCGFriendMgr>.instance.reqDeleteFriend(tUId);
        });
    }
    
    private void _clickDetail(WCGGGUIWndFriendItem _wndItem)
    {
        UnityEngine.Debug.LogError("点击详情");
    }

	//---private function---
}
