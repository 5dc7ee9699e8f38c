/*
 * Turns one network chat record into a display entry. The sender type chooses where uid, name and
 * icon come from: the local player through WCGPlayerMgr, or the friend through WCGFriendMgr. Chat
 * time arrives in seconds and is kept both as a DateTime and as overTime, the seconds elapsed
 * against the server clock. Sorting puts the largest overTime, the oldest message, first.
 */
using System;
using UnityEngine;


//	好友聊天信息
public class WCGFriendChatInfo : IComparable<WCGFriendChatInfo>
{
	private long _m_lUId;
	private string _m_sContent;

	private EWCGFriendChatSender _m_eSender;		// 对话发送方
	private string _m_sName;
	private WCGGTextureIndex _m_tiIcon;
	private int _m_iOverTime;
	private DateTime _m_dtChatTime;

	public WCGFriendChatInfo(Common.Common_FriendChatInfo _chatInfo)
	{
		_m_sContent = _chatInfo.getContent();
		_m_eSender = (EWCGFriendChatSender) _chatInfo.getType();
		if (_m_eSender == EWCGFriendChatSender.PLAYER)
		{
			_m_lUId = WCGSingleton<WCGPlayerMgr>.instance.playerInfo.UID;
			_m_sName = WCGSingleton<WCGPlayerMgr>.instance.playerInfo.PlayerName;
			_m_tiIcon = WCGSingleton<WCGPlayerMgr>.instance.playerInfo.CurIcon;
		}
		else if (_m_eSender == EWCGFriendChatSender.FRIEND)
		{
			_m_lUId = _chatInfo.getFuid();
			// If the friend is no longer known, the uid is still set but the name and icon stay
			// null.
			WCGFriendInfo friendInfo = WCGSingleton<WCGFriendMgr>.instance.getFriend(_m_lUId);
			if (null != friendInfo)
			{
				_m_sName = friendInfo.getName();
				_m_tiIcon = friendInfo.getIcon();
			}
		}
		else
		{
			Debug.LogError("Common.Common_FriendChatInfo err, type:  " + _chatInfo.getType());
		}

		// Seconds are scaled to milliseconds for FromUTC. Example: serverTimeTag 1,000,500 ms
		// gives 1000 s; with chat time 940, overTime is 60.
		_m_dtChatTime = WCGTimeUtil.FromUTC(_chatInfo.getChatTime()*1000L);
		_m_iOverTime = (int) (WCGFpsAndPingMgr.instance.serverTimeTag/1000) - _chatInfo.getChatTime();
	}

	public long uId
	{
		get { return _m_lUId; }
	}

	public string content
	{
		get { return _m_sContent; }
	}

	public EWCGFriendChatSender senderType
	{
		get { return _m_eSender; }
	}

	public string name
	{
		get { return _m_sName; }
	}

	public WCGGTextureIndex icon
	{
		get { return _m_tiIcon; }
	}

	public int overTime
	{
		get { return _m_iOverTime; }
	}

	public DateTime chatTime
	{
		get { return _m_dtChatTime; }
	}

	/// <summary>
	/// Reversed comparison: overTime 60 sorts before overTime 10, so older messages come first.
	/// </summary>
	public int CompareTo(WCGFriendChatInfo other)
	{
		return other.overTime.CompareTo(_m_iOverTime);
	}

	public override string ToString()
	{
		return string.Format("UID: {0}, Name: {1}, Chat:  {2}", _m_lUId, _m_sName, _m_sContent);
	}
}
