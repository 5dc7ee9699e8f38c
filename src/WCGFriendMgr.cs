/*
 * Keeps the client's three friend lists (friends, pending applications and recommended players),
 * each looked up by uid. A full list from the server replaces that list wholesale. Single add,
 * remove and change messages edit one entry and raise a WinMsg event only when something actually
 * changed. Chat lines are stored on the matching WCGFriendInfo, and an entry replaced by an info
 * change keeps its chat. The req methods only send requests.
 */
using Common;
using ZALSALIO;

/**
 *	@file	WCGFriendMgr.cs
 *	@time	2014/08/13
 *	@brief	玩家好友相关管理
 */


public class WCGFriendMgr:WCGSingleton<WCGFriendMgr> 
{
	/// <summary>
	/// Scratch references reused by the add and remove handlers; each only holds the entry most
	/// recently added or removed.
	/// </summary>
	private	WCGFriendInfo					tempFriend		= null;
	private	WCGFriendApp					tempApp			= null;
	private	WCGRecommand					tempRecommand	= null;

	private	System.Collections.Generic.List<WCGFriendInfo>	_m_lFirendList		= new System.Collections.Generic.List<WCGFriendInfo>();
	private	System.Collections.Generic.List<WCGFriendApp>	_m_lAppList			= new System.Collections.Generic.List<WCGFriendApp>();
	private	System.Collections.Generic.List<WCGRecommand>	_m_lRecommandList	= new System.Collections.Generic.List<WCGRecommand>();


	////////////////////////////////////////////////////////////////////////
	#region getter/setter
	////////////////////////////////////////////////////////////////////////

	public System.Collections.Generic.List<WCGFriendInfo> friendList
	{
		// The live list is returned, so a caller that edits or sorts it changes the manager's own
		// state.
		get { return _m_lFirendList; }
	}

	public System.Collections.Generic.List<WCGFriendApp> appList
	{
		get { return _m_lAppList; }
	}


	public System.Collections.Generic.List<WCGRecommand> recommandList
	{
		get{ return _m_lRecommandList; }
	}




	#endregion
	////////////////////////////////////////////////////////////////////////




	////////////////////////////////////////////////////////////////////////
	#region on functions
	////////////////////////////////////////////////////////////////////////

	public bool isFriendCountReachMax()
	{
		// True only once the count exceeds the limit: with max_friend_count 50, 50 friends gives
		// false and 51 gives true.
		return	_m_lFirendList.Count > WCGSingleton<WCGRefCoreMgr>.instance.general.max_friend_count;
	}

	public void onGetFriendList(System.Collections.Generic.List<ZALSALIO.p007_FriendOp.ZALSALIO_007_001_Inner_FriendListItem> _friendList)
	{
		// Every entry is rebuilt from the message, so chat stored on the old WCGFriendInfo objects
		// is dropped.
		_m_lFirendList.Clear();
		for ( int i=0; i<_friendList.Count; ++i )
		{
			_m_lFirendList.Add( new WCGFriendInfo(_friendList[i]) );
		}
	}

	public void onGetFriendAppList( System.Collections.Generic.List<ZALSALIO.p007_FriendOp.ZALSALIO_007_002_Inner_FriendAppItem> _friendApps )
	{
		_m_lAppList.Clear();
		for (int i=0; i<_friendApps.Count; ++i )
		{
			_m_lAppList.Add( new WCGFriendApp(_friendApps[i]));
		}
	}

	public void onGetRecommandList( System.Collections.Generic.List<ZALSALIO.p007_FriendOp.ZALSALIO_007_004_Inner_RetReCommandItem> _recommendList)
	{
		_m_lRecommandList.Clear();
		for (int i=0; i<_recommendList.Count; ++i)
		{
			_m_lRecommandList.Add( new WCGRecommand(_recommendList[i]));
		}
	}

	public void onAddNewFriend( ZALSALIO.p007_FriendOp.ZALSALIO_007_030_OnAddNewFriend _msg )
	{
		// A uid already in the list is logged and ignored, so a repeated message adds nothing and
		// raises no event.
		if (_m_lFirendList.Find( ( WCGFriendInfo app ) => { return app.getUID() == _msg.getUid(); } )!=null )
		{
			UnityEngine.Debug.LogError("reduplicate app, uid:  "+_msg.getUid());
			return;
		}

		tempFriend = new WCGFriendInfo(_msg);
		_m_lFirendList.Add(tempFriend);
		// The entry is already in the list when the event is raised, so listeners see it through
		// friendList.
		WinMsg.SendMsg(WinMsgType.ON_ADD_FRIEND, tempFriend);
	}

	public void onRemoveOneFriend( long _uId )
	{
		// RemoveAll drops every entry with this uid; the event carries the uid, since the removed
		// objects are not kept.
		if (_m_lFirendList.RemoveAll( (WCGFriendInfo friend) =>{ return friend.getUID() == _uId; } )>0 )
		{
			WinMsg.SendMsg( WinMsgType.ON_REMOVE_FRIEND, _uId );
		}
	}

	public void onAddNewApp( ZALSALIO.p007_FriendOp.ZALSALIO_007_031_OnAddNewApp _msg )
	{
		if (_m_lAppList.Find( ( WCGFriendApp app ) => { return app.getUID() == _msg.getUid(); } )!=null )
		{
			UnityEngine.Debug.LogError("reduplicate app, uid:  "+_msg.getUid());
			return;
		}
		
		tempApp =new WCGFriendApp(_msg);
		_m_lAppList.Add(tempApp);
		WinMsg.SendMsg(WinMsgType.ON_ADD_APP, tempApp);
	}

	public void onRemoveOneApp( long _uId )
	{
		// Unlike friend removal, the event here carries the removed WCGFriendApp object itself.
		tempApp = getFriendApp(_uId);
		if (tempApp!=null && _m_lAppList.Remove(tempApp) )
		{
			WinMsg.SendMsg(WinMsgType.ON_REMOVE_APP, tempApp);
		}
	}
	
	public void onAddNewRecommand( ZALSALIO.p007_FriendOp.ZALSALIO_007_032_OnAddNewRecommend _msg )
	{
		if (_m_lRecommandList.Find( ( WCGRecommand app ) => { return app.getUID() == _msg.getUid(); } )!=null )
		{
			UnityEngine.Debug.LogError("reduplicate recommand, uid:  "+_msg.getUid());
			return;
		}
		
		tempRecommand =new WCGRecommand(_msg);
		_m_lRecommandList.Add(tempRecommand);
		WinMsg.SendMsg(WinMsgType.ON_ADD_RECOMMAND, tempRecommand);
	}

	public void onFriendOnlineStateChange( long _fuId, bool _isOnline )
	{
		WCGFriendInfo friendInfo = getFriend(_fuId);
		// The setters return false when the value is unchanged, so a repeated notification raises
		// no event.
		if (friendInfo!=null && friendInfo.setOnline(_isOnline))
		{
			WinMsg.SendMsg(WinMsgType.ON_FRIEND_ONLINE_CHANGE, friendInfo);
		}
	}

	public void onFriendPlayerStateChanged( long _fuId, int _newState )
	{
		WCGFriendInfo friendInfo = getFriend(_fuId);
		// The raw int is cast without a range check, as the WCGFriendInfo constructors also do.
		if (friendInfo != null && friendInfo.setNewState((EWCGUserState)_newState) )
		{
			WinMsg.SendMsg(WinMsgType.ON_USER_STATE_CHANGE, friendInfo);
		}
	}


	public void onFriendNameChanged( long _fuid, string _newName )
	{
		WCGFriendInfo friendInfo = getFriend(_fuid);
		if (friendInfo != null && friendInfo.setNewName(_newName) )
		{
			WinMsg.SendMsg(WinMsgType.ON_FRIEND_NAME_CHANGED, friendInfo);
		}
	}
	
	public void onFriendIconChanged( long _fuid, long _newIcon )
	{
		WCGFriendInfo friendInfo = getFriend(_fuid);
		if (friendInfo != null && friendInfo.setNewIcon(_newIcon) )
		{
			WinMsg.SendMsg(WinMsgType.ON_FRIEND_ICON_CHANGED, friendInfo);
		}
	}


	public void onRemoveOneRecommand( long _uId )
	{
		// Only the first matching object is removed, unlike friend removal, where RemoveAll takes
		// every duplicate.
		WCGRecommand recommand = _m_lRecommandList.Find( ( WCGRecommand item ) =>{ return item.getUID() == _uId; });
		if ( recommand != null && _m_lRecommandList.Remove(recommand) )
		{
			WinMsg.SendMsg( WinMsgType.ON_REMOVE_RECOMMAND, recommand);
		}
	}

    #endregion
	////////////////////////////////////////////////////////////////////////



	////////////////////////////////////////////////////////////////////////
	#region public functions

	/// <summary>
	/// A chat line with a friend, sent or received: it joins that friend's chat.
	/// </summary>
	public void onFriendChatNotify(ZALSALIO.p007_FriendOp.ZALSALIO_007_040_OnFriendChatNotify _msg)
	{
		Common.Common_FriendChatInfo chat = _msg.getChatInfo();
		// A message without chat info, or for a uid not in the friend list, is dropped without an
		// event.
		WCGFriendInfo friendInfo = chat == null ? null : getFriend(chat.getFuid());
		if (friendInfo == null)
		{
			return;
		}
		friendInfo.addChatInfo(new WCGFriendChatInfo(chat));
		WinMsg.SendMsg(WinMsgType.ON_FRIEND_CHAT_NOTIFY, friendInfo);
	}

	/// <summary>
	/// The chat history from the server replaces the chat of each friend it names.
	/// </summary>
	public void onReqLoadFriendChatList(ZALSALIO.p007_FriendOp.ZALSALIO_007_010_RetLoadFriendChatList _msg)
	{
		System.Collections.Generic.List<WCGFriendInfo> changed = new System.Collections.Generic.List<WCGFriendInfo>();
		System.Collections.Generic.List<Common.Common_FriendChatInfo> chatList = _msg.getChatList();
		// A null chat list is treated as empty: no friend is cleared and no event is sent.
		for (int i = 0; chatList != null && i < chatList.Count; i++)
		{
			WCGFriendInfo friendInfo = chatList[i] == null ? null : getFriend(chatList[i].getFuid());
			if (friendInfo == null)
			{
				continue;
			}
			// Each friend's chat is cleared only on its first line. Example: lines for A, B, A
			// clear A and B once each, leave A with two lines and B with one, then raise events
			// for A and B in that order.
			if (!changed.Contains(friendInfo))
			{
				friendInfo.clearChatInfo();
				changed.Add(friendInfo);
			}
			friendInfo.addChatInfo(new WCGFriendChatInfo(chatList[i]));
		}
		for (int i = 0; i < changed.Count; i++)
		{
			WinMsg.SendMsg(WinMsgType.ON_FRIEND_CHAT_NOTIFY, changed[i]);
		}
	}

	/// <summary>
	/// A friend's info changed: the entry is replaced, keeping the chat with the friend.
	/// </summary>
	public void onFriendInfoChanged(ZALSALIO.p007_FriendOp.ZALSALIO_007_001_Inner_FriendListItem _info)
	{
		if (_info == null)
		{
			return;
		}
		WCGFriendInfo newInfo = new WCGFriendInfo(_info);
		// Only an existing friend is replaced; an unknown uid is ignored, so this never adds a
		// friend.
		int index = _m_lFirendList.FindIndex(delegate(WCGFriendInfo _f) { return _f.getUID() == newInfo.getUID(); });
		if (index < 0)
		{
			return;
		}
		// takeChatFrom makes the new entry use the old entry's chat list object, so chat added
		// before and after the swap stays together.
		newInfo.takeChatFrom(_m_lFirendList[index]);
		_m_lFirendList[index] = newInfo;
		// Any info change is reported with the user-state event type.
		WinMsg.SendMsg(WinMsgType.ON_USER_STATE_CHANGE, newInfo);
	}

	/// <summary>
	/// The friend red tip counts the pending friend applications.
	/// </summary>
	public int getFriendRedTipCount()
	{
		// Only pending applications count toward the tip; friends and recommendations do not add
		// to it.
		return _m_lAppList.Count;
	}
	////////////////////////////////////////////////////////////////////////


	public WCGFriendInfo getFriend( long _uid )
	{
		// Lookups are linear and return the first match or null.
		return _m_lFirendList.Find ( ( WCGFriendInfo friend ) => {return friend.getUID() == _uid; });
	}

	public WCGFriendInfo getFriend( string _name )
	{
		// Names are matched exactly with string equality; with duplicate names, only the first
		// friend in list order is returned.
		return _m_lFirendList.Find( ( WCGFriendInfo friend ) => {return friend.getName()== _name; } );
	}

	public WCGFriendApp getFriendApp(long _uid)
	{
		return _m_lAppList.Find ( ( WCGFriendApp app ) => {return app.getUID() == _uid; });
	}

	public void reqFriendList()
	{
		// Only sends the request; none of the lists change here.
		WCGGSClientListener.instance.sendMesByLog( WCGGSWriter_007_FriendOp.make_001_ReqFriendList());
	}

	public void reqAppList()
	{
		WCGGSClientListener.instance.sendMesByLog( WCGGSWriter_007_FriendOp.make_002_ReqFriendAppList());
	}

	public void reqAcceptFriendApp( long _uId )
	{
		WCGGSClientListener.instance.sendMesByLog( WCGGSWriter_007_FriendOp.make_003_ReqAcceptFriendApp( _uId));
	}

	public void reqRecommandList()
	{
		WCGGSClientListener.instance.sendMesByLog( WCGGSWriter_007_FriendOp.make_004_ReqReCommendList());
	}


	public void reqReqApplyForAdd( long _uid )
	{
		WCGGSClientListener.instance.sendMesByLog( WCGGSWriter_007_FriendOp.make_005_ReqApplyForAdd( _uid ));
	}

	public void reqRefuseFriendApp( long _uid )
	{
		WCGGSClientListener.instance.sendMesByLog( WCGGSWriter_007_FriendOp.make_006_ReqRejectFriendApp( _uid ));
	}


	public void reqDeleteRecommend( long _uid )
	{
		WCGGSClientListener.instance.sendMesByLog( WCGGSWriter_007_FriendOp.make_007_ReqDeleteRecommend( _uid ));
	}

	public void reqDeleteFriend( long _uid )
	{
		WCGGSClientListener.instance.sendMesByLog(WCGGSWriter_007_FriendOp.make_008_ReqDeleteFriend( _uid));
	}

	public void reqSearchAndApplyForFriend( string _str )
	{
		WCGGSClientListener.instance.sendMesByLog( WCGGSWriter_007_FriendOp.make_009_ReqSearchAndApplyForFriend( _str));
	}


	#endregion
	////////////////////////////////////////////////////////////////////////
}
