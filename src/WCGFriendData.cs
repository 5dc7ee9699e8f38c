using ZALSALIO;

/**
 *	@file		WCGFriendData.cs		
 *	@brief	玩家的好友信息
 */


//游戏好友信息
public class WCGFriendInfo: _IFriendData, System.IComparable<WCGFriendInfo>
{
	/// <summary>
	/// Friend entry. The uid is the identity key used by every lookup in WCGFriendMgr.
	/// </summary>
	private	long		uId;			//好友 uid
	private string		name;			//好友 用户名
	private	long		iconId;			//图标 id
	private bool		isOnline;		//是否在线
	private int			lastLogoutTime;	//最后一次登出时间戳
	private	EWCGUserState state;			//玩家游戏状态
	private	int			addTime;		//成为好友的时间戳

	//构造函数
	public WCGFriendInfo( long _uId, string _name, long _iconId, bool _isOnline, int _lastLogoutTime, int _state, int _addTime )
	{
		uId				=_uId;
		name			=_name;
		iconId			=_iconId;
		isOnline		= _isOnline;
		lastLogoutTime	= _lastLogoutTime;
		// The raw state int is cast without a range check, so an unknown server value becomes an
		// unnamed enum value.
		state			=(EWCGUserState) _state;
		addTime			=_addTime;
	}

	public WCGFriendInfo( ZALSALIO.p007_FriendOp.ZALSALIO_007_001_Inner_FriendListItem _friendItem )
	{
		uId				=_friendItem.getUid();
		name			=_friendItem.getName();
		iconId			=_friendItem.getIcon();
		isOnline		=_friendItem.getIsOnline();
		lastLogoutTime	= _friendItem.getLastLogoutTime();
		state			=(EWCGUserState) _friendItem.getState();
		addTime			=_friendItem.getAddTime();

	}

	public WCGFriendInfo( ZALSALIO.p007_FriendOp.ZALSALIO_007_030_OnAddNewFriend _newFirend)
	{
		uId				=_newFirend.getUid();
		name			=_newFirend.getName();
		iconId			=_newFirend.getIcon();
		isOnline		=_newFirend.getIsOnline();
		lastLogoutTime	= _newFirend.getLastLogoutTime();
		state			=(EWCGUserState) _newFirend.getState();
		addTime			=_newFirend.getAddTime();
	}

	#region getter/setter

	public bool IsOnline
	{
		get { return isOnline;}
	}

	public int LastLogoutTime
	{
		get { return lastLogoutTime; }
	}

	public EWCGUserState State
	{
		get{ return state; }
	}

	#endregion


	////////////////////////////////////////////////////////////////////////
	#region  public functions
	////////////////////////////////////////////////////////////////////////

	public int CompareTo(WCGFriendInfo other)
	{
		// Arguments are swapped (other vs this), so sorting is descending on each key in turn.
		// Online comes before offline, then higher state, then a later addTime, then a higher uid.
		// The uid tiebreak makes the order total for distinct uids.
		int compareInfo = other.isOnline.CompareTo( isOnline );

		if ( compareInfo == 0 )
		{

			compareInfo = other.state.CompareTo( state );
			if ( compareInfo == 0 )
			{
				compareInfo = other.addTime.CompareTo( addTime );
				if ( compareInfo == 0 )
				{
					compareInfo = other.uId.CompareTo( uId );
				}
			}
		}

		return compareInfo;
	}
	
	public long getUID()
	{
		return uId;
	}
	
	public string getName()
	{
		return name;
	}
	
	public WCGGTextureIndex getIcon()
	{
		// Returns null when the icon id has no entry in the icon table.
		WCGPlayerIconRefObj tempIconRef = WCGSingleton<WCGRefCoreMgr>.instance.playerIconMap.getRef(iconId);
		return	(tempIconRef != null)? tempIconRef.texIcon : null;
	}
	
	public int getAddTime()
	{
		return addTime;
	}

	public string getStateMsg()
	{
		string str = string.Empty;
		if ( isOnline )
		{
			// The translation key is built from the lowercased enum name. Adding or renaming an
			// EWCGUserState member needs a matching "#*user_state_<name>" text entry.
			str = WCGSingleton<WCGTextTranslate>.instance.getLanguage( string.Format( "#*user_state_{0}",state.ToString().ToLower() ) );
		}
		else
		{
			str = WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*user_out_line");
		}
		return str;
	}

	// The chat with this friend, oldest first.
	private System.Collections.Generic.List<WCGFriendChatInfo> _m_lChatList = new System.Collections.Generic.List<WCGFriendChatInfo>();

	public int chatInfoCount
	{
		get { return _m_lChatList.Count; }
	}

	public WCGFriendChatInfo getFriendChatInfoByIndex(int _index)
	{
		return _index >= 0 && _index < _m_lChatList.Count ? _m_lChatList[_index] : null;
	}

	public void addChatInfo(WCGFriendChatInfo _chatInfo)
	{
		_m_lChatList.Add(_chatInfo);
	}

	public void clearChatInfo()
	{
		_m_lChatList.Clear();
	}

	/// <summary>
	/// Keeps the chat of the entry this one replaces.
	/// </summary>
	public void takeChatFrom(WCGFriendInfo _old)
	{
		_m_lChatList = _old._m_lChatList;
	}

	public bool setOnline(bool _isOnline)
	{
		if (isOnline == _isOnline)
			return false;
		isOnline = _isOnline;
		return true;
	}

	public bool setNewState(EWCGUserState _newState)
	{
		if (state == _newState)
			return false;
		state=_newState;
		return true;
	}

	public bool setNewName(string _newName)
	{
		// Equals is called on the stored name, so a null stored name would throw here.
		if (name.Equals(_newName) )
			return false;
		name = _newName;
		return true;
	}

	public bool setNewIcon( long _iconId)
	{
		if (iconId == _iconId)
			return false;
		iconId = _iconId;
		return true;
	}


	#endregion
	////////////////////////////////////////////////////////////////////////
}



/// <summary>
/// Pending friend request. It sorts newest first by addTime, with a higher uid breaking ties.
/// </summary>
public class WCGFriendApp : _IFriendData, System.IComparable<WCGFriendApp>
{
	private	long		uId;			//好友 uid
	private string		name;			//好友 用户名
	private	long		iconId;			//图标 id
	private	int			addTime;		//申请时间戳

	public WCGFriendApp( long _uId, string _name, long _iconId, int _addTime )
	{
		uId			=	_uId;
		name		=	_name;
		iconId		=	_iconId;
		addTime		=	_addTime;
	}

	public WCGFriendApp( ZALSALIO.p007_FriendOp.ZALSALIO_007_002_Inner_FriendAppItem _data)
	{
		uId			=	_data.getUid();
		name		=	_data.getName();
		iconId		=	_data.getIcon();
		addTime		=	_data.getAddTime();
	}

	public WCGFriendApp( ZALSALIO.p007_FriendOp.ZALSALIO_007_031_OnAddNewApp _data )
	{
		uId			=	_data.getUid();
		name		=	_data.getName();
		iconId		=	_data.getIcon();
		addTime		=	_data.getAddTime();
	}

	#region strnge
	public int CompareTo(WCGFriendApp other)
	{
		int compareInfo = other.addTime.CompareTo( addTime );
		if ( compareInfo == 0 )
		{
			compareInfo =other.uId.CompareTo(uId);
		}
		return compareInfo;
	}
	#endregion

	
	////////////////////////////////////////////////////////////////////////
	#region  public functions
	////////////////////////////////////////////////////////////////////////
	
	public long getUID()
	{
		return uId;
	}
	
	public string getName()
	{
		return name;
	}
	
	public WCGGTextureIndex getIcon()
	{
		WCGPlayerIconRefObj tempIconRef = WCGSingleton<WCGRefCoreMgr>.instance.playerIconMap.getRef(iconId);
		return	(tempIconRef != null)? tempIconRef.texIcon : null;
	}
	
	public int getAddTime()
	{
		return addTime;
	}



	#endregion
	////////////////////////////////////////////////////////////////////////
}



/// <summary>
/// Suggested player. It uses the same fields and ordering as WCGFriendApp.
/// </summary>
public class WCGRecommand : _IFriendData, System.IComparable<WCGRecommand>
{
	private	long		uId;			//好友 uid
	private string		name;			//好友 用户名
	private	long		iconId;			//图标 id
	private	int			addTime;		//申请时间戳

	public WCGRecommand( long _uId, string _name, long _iconId, int _addTime )
	{
		uId			=	_uId;
		name		=	_name;
		iconId		=	_iconId;
		addTime		=	_addTime;
	}
	
	public WCGRecommand( ZALSALIO.p007_FriendOp.ZALSALIO_007_004_Inner_RetReCommandItem _data)
	{
		uId			=	_data.getUid();
		name		=	_data.getName();
		iconId		 	=	_data.getIcon();
		addTime		=	_data.getAddTime();
	}

	public WCGRecommand( ZALSALIO.p007_FriendOp.ZALSALIO_007_032_OnAddNewRecommend _data )
	{
		uId			=	_data.getUid();
		name		=	_data.getName();
		iconId		 	=	_data.getIcon();
		addTime		=	_data.getAddTime();
	}

	#region strnge
	public int CompareTo(WCGRecommand other)
	{
		int compareInfo = other.addTime.CompareTo( addTime );
		if ( compareInfo == 0 )
		{
			compareInfo =other.uId.CompareTo(uId);
		}
		return compareInfo;
	}
	#endregion

	
	////////////////////////////////////////////////////////////////////////
	#region  public functions
	////////////////////////////////////////////////////////////////////////
	
	public long getUID()
	{
		return uId;
	}
	
	public string getName()
	{
		return name;
	}
	
	public WCGGTextureIndex getIcon()
	{
		WCGPlayerIconRefObj tempIconRef = WCGSingleton<WCGRefCoreMgr>.instance.playerIconMap.getRef(iconId);
		return	(tempIconRef != null)? tempIconRef.texIcon : null;
	}
	
	public int getAddTime()
	{
		return addTime;
	}



	#endregion
	////////////////////////////////////////////////////////////////////////
}
