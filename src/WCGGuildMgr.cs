/*
 * Keeps the client-side copy of the player's guild and of the guild lists shown while looking for
 * one, plus a local chat send cooldown. Server replies arrive through the on* handlers. Each
 * handler rebuilds or patches the stored state first and then broadcasts a WinMsg, so windows read
 * fresh data. The handlers that touch guild contents do nothing unless HasGuild holds. So
 * onRetPlayerGuildInfo, which creates the guild object, must arrive before member, apply, chat or
 * donate updates can take effect. The req* methods only build an outgoing message and send it;
 * their results come back later through the matching on* handler.
 */
using UnityEngine;
using System.Collections.Generic;

public class WCGGuildMgr : WCGSingleton<WCGGuildMgr> {
	/// <summary>
	/// Stays null until onRetPlayerGuildInfo builds it. clear() resets the object in place instead
	/// of nulling it, so membership is decided by HasGuild, which also requires a positive Id.
	/// </summary>
	private WCGGuildInfo _m_giGuild;//玩家自身的公会数据，没有的话为null
	/// <summary>
	/// Copied from the player-guild-info reply and zeroed by clear(); only read through
	/// joinGuildCD.
	/// </summary>
	private int _m_iJoinGuildCD;//再次进入公会的冷却时间
	
	//聊天冷却结束的时间点
	private float _m_fDoneChatCDTime;
	
	/// <summary>
	/// Replaced wholesale by onRetQueryGuildList and read page by page through getRecommendList.
	/// </summary>
	private List<WCGCommonGuildInfo> _m_lRecommendGuildList;//公会推荐列表：
	
	//请求过加入的公会列表（不会返回详细信息）
	private List<WCGCommonGuildInfo> _m_lRequestJoinGuildList;
	
	//搜索到的公会
	private List<WCGCommonGuildInfo> _m_lSearchGuildList;
	/// <summary>
	/// Set to true only by onRetSearchGuild and set back to false only by resetSarchResult.
	/// </summary>
	private bool _m_bHasSearchResult;//一次搜索算一次，每次界面打开的时候，如果为true，关闭，否则,发送请求
	
	//////------------Get------------
	public WCGGuildInfo guild { get {return _m_giGuild;}}
	/// <summary>
	/// These getters hand out the live lists, not copies, so a holder sees later Clear and Add
	/// calls made by the handlers.
	/// </summary>
	public List<WCGCommonGuildInfo> recommendGuildList{ get {return _m_lRecommendGuildList;}}
	public List<WCGCommonGuildInfo> requestJoinGuildList{ get {return _m_lRequestJoinGuildList;}}
	public List<WCGCommonGuildInfo> searchGuildList{ get {return _m_lSearchGuildList;}}
	public int joinGuildCD { get{return _m_iJoinGuildCD;}}
	public bool hasSearchResult { get {return _m_bHasSearchResult;}}
	/////------------privilete-------
	public WCGGuildMgr()
	{
		_m_giGuild				 = null;
		_m_iJoinGuildCD			 = 0;
		_m_lRecommendGuildList	 = new List<WCGCommonGuildInfo>();
		_m_lRequestJoinGuildList = new List<WCGCommonGuildInfo>();
		_m_lSearchGuildList		 = new List<WCGCommonGuildInfo>();
		_m_bHasSearchResult		 = false;
	}
	//////----------public-----
	public void clear()
	{
		// The guild object is reset rather than dropped, so other code holding it keeps the same
		// instance. The request-join list is not touched here; clearApplyGuildList empties it.
		if (_m_giGuild != null)
		{
			_m_giGuild.reset();
		}

		_m_iJoinGuildCD = 0;
		_m_fDoneChatCDTime = 0;
		
		_m_lRecommendGuildList.Clear();
		_m_lSearchGuildList.Clear();
	}	
	//检查聊天的延迟：
	public bool canSendChat()
	{
		// Example: with a 5-second cooldown set at 100.0, the done time is 105.0, so a call at
		// 104.9 returns false and one at 105.0 returns true.
		if (Time.realtimeSinceStartup >= _m_fDoneChatCDTime)
		{
			return true;
		}
		
		return false;
	}
	//如果发送的聊天消息通过监听器，那么设置聊天cd
	public void setSendChatCD()
	{
		// The cooldown length comes from the general config. resetSendChatCD cancels it again when
		// a send fails.
		_m_fDoneChatCDTime = Time.realtimeSinceStartup + WCGSingleton<WCGRefCoreMgr>.instance.general.guild_chat_send_cd_sec;
	}
	public bool HasGuild()
	{
		// Both conditions are needed: an object may exist while its Id is not positive.
		return _m_giGuild != null && _m_giGuild.Id > 0;
	}
	public void resetSarchResult()
	{
		_m_bHasSearchResult = false;
		_m_lSearchGuildList.Clear();
	}
	public bool isPlayerCanDonateCard()
	{
		if (!HasGuild())
		{
			return false;
		}
		
		return _m_giGuild.isPlayerCanDonateCard();
	}
	//公会是否能捐献
	public bool isCanSendDonateReq()
	{
		if (!HasGuild())
		{
			return false;
		}
		
		return _m_giGuild.isCanSendDonateReq();
	}
	
	/// <summary>
	/// Returns null when there is no guild, just as when no request matches _reqId.
	/// </summary>
	public WCGGuildDonateReqInfo getDonateReqInfo(long _reqId)
	{
		if (!HasGuild())
		{
			return null;
		}
		
		return _m_giGuild.getDonateReqInfoByReqId(_reqId);
	}
	///----------------------回调消息处理-------------
	public void onRetPlayerGuildInfo(ZALSALIO.p014_GuildOp.ZALSALIO_014_001_RetPlayerGuildInfo _msg)
	{
		// Builds a new guild object for each reply, so data stored on the previous instance is no
		// longer reachable through this manager. The post is applied after construction, and the
		// message is sent only once all state is set.
		_m_giGuild = new WCGGuildInfo(_msg.getGuildInfo(), _msg.getIsSigned(), _msg.getNextSignRemainSec(), 
			_msg.getLastGuildDonateLogTimeTag(), _msg.getNextDonateReqRemainSec());
		_m_giGuild.setGuildPost((EWCGGuildPost)_msg.getGuildPost());
		
		_m_iJoinGuildCD = _msg.getJoinGuildCD();
			
		WinMsg.SendMsg(WinMsgType.ON_RET_PLAYER_GUILD_INFO);
	}
	
	//获取最新捐赠记录
	public List<WCGGuildDonateLogNotice> getDonateLogNewestNotice()
	{
		// Returns a fresh empty list when there is no guild, so callers can iterate without a null
		// check.
		if (!HasGuild())
		{
			return new List<WCGGuildDonateLogNotice>();
		}

		return _m_giGuild.getNewDonateNoticeList();
	}








	//公会推荐列表-》公会搜索列表
	public void onRetQueryGuildList(List<Common.Common_GuildInfo> _guildList)
	{
		// The list is cleared first so each reply replaces the old contents instead of appending.
		// Null entries are skipped, so a reply of 5 entries with one null leaves 4.
		_m_lRecommendGuildList.Clear();

		Common.Common_GuildInfo tempObj = null;
		for (int i = 0; i < _guildList.Count; ++i)
		{
			tempObj = _guildList[i];
			if (tempObj == null)
			{
				continue;
			}

			_m_lRecommendGuildList.Add(new WCGCommonGuildInfo(tempObj));
		}

		WinMsg.SendMsg(WinMsgType.ON_RET_QUERY_GUILD_LIST);
	}



	//请求加入公会列表（我申请的公会）
	public void onRetRequestJoinGuildList(List<Common.Common_GuildInfo> _guildList)
	{
		// Same replace-and-skip-null pattern as the recommend list; this list is also appended to
		// by onAddApplyGuild.
		_m_lRequestJoinGuildList.Clear();

		Common.Common_GuildInfo tempObj = null;
		for (int i = 0; i < _guildList.Count; ++i)
		{
			tempObj = _guildList[i];
			if (tempObj == null)
			{
				continue;
			}
			
			_m_lRequestJoinGuildList.Add(new WCGCommonGuildInfo(tempObj));
		}
		
		WinMsg.SendMsg(WinMsgType.ON_RET_REQUEST_JOIN_GUILD_LIST);
	}

	//请求加入的公会列表-》公会搜索列表
	public void onRetSearchGuild(List<Common.Common_GuildInfo> _guildList)
	{
		_m_lSearchGuildList.Clear();
		
		Common.Common_GuildInfo tempObj = null;
		for (int i = 0; i < _guildList.Count; ++i)
		{
			tempObj = _guildList[i];
			if (tempObj == null)
			{
				continue;
			}
			
			_m_lSearchGuildList.Add(new WCGCommonGuildInfo(tempObj));
		}
		
		// The flag is set only after the list is filled. The message carries the list reference
		// itself, not a copy.
		_m_bHasSearchResult = true;
		WinMsg.SendMsg(WinMsgType.ON_RET_SEARCH_GUILD_LIST, new object[]{_m_lSearchGuildList});
	}
	
	//从服务器返回的公会成员列表，公会成员没有变化的时候不会发送
	public void onRetGuildMemberList(List<Common.Common_GuildMemberInfo> _memberList)
	{
		// Without a guild the reply is dropped and no message is sent.
		if (!HasGuild())
		{
			return;
		}
		
		_m_giGuild.setMemberList(_memberList);
		
		WinMsg.SendMsg(WinMsgType.ON_GUILD_MEMBER_LIST_CHANGE);
	}
	public void onRetGuildApplyList(List<Common.Common_GuildApplyInfo> _applyList)
	{
		if (!HasGuild())
		{
			return;
		}
		
		_m_giGuild.setApplyList(_applyList);
		WinMsg.SendMsg(WinMsgType.ON_GUILD_APPLY_LIST_CHANGE);
	}
	//第一次返回的是玩家的聊天记录标题（审核未通过），第二次返回的是聊天内容，
	public void onRetGuildChatList(List<Common.Common_GuildChatInfo> _chatList)
	{
		if (!HasGuild())
		{
			return;
		}
		

		
		_m_giGuild.setChatList(_chatList);
		// The payload is the guild's chat list as it stands after setChatList.
		WinMsg.SendMsg(WinMsgType.ON_GUILD_CHAT_LIST_CHANGE, new System.Object[]{_m_giGuild.chatList});
	}
	//包含更新信息和最新加入的公会成员
	public void onRefreshMembers(List<Common.Common_GuildMemberInfo> _memberList)
	{
		// Only members already known to the guild are updated; uids that getMemberInfo cannot find
		// are skipped, not added. The message lists only the members that were actually updated.
		if (!HasGuild() || _memberList == null || _memberList.Count == 0)
		{
			return;
		}

		Common.Common_GuildMemberInfo serverMemInfo = null;
		List<WCGGuildMemberInfo> refreshmemberList = new List<WCGGuildMemberInfo>();
		WCGGuildMemberInfo member = null;
		for (int i = 0; i < _memberList.Count; ++i)
		{
			serverMemInfo = _memberList[i];
			if (serverMemInfo == null)
			{
				continue;
			}
			
			member = _m_giGuild.getMemberInfo(serverMemInfo.getUid());
			if (member == null)
			{
				continue;
			}
			member.setMember(serverMemInfo);
			refreshmemberList.Add(member);
			// When the updated member is the local player, the stored guild's post is set to
			// match, so permission checks see the new post.
			if (WCGSingleton<WCGPlayerMgr>.instance.isPlayerSelf(member.uId))
			{
				WCGSingleton<WCGGuildMgr>.instance.guild.setGuildPost(member.guildPost);
			}
		
			// Drops any cached entry for this member from WCGOtherPlayerMgr, so getOtherPlayer
			// returns null for that uid until it is added again.
			WCGSingleton<WCGOtherPlayerMgr>.instance.removeOtherPlayer(member.uId);
		}
		

		WinMsg.SendMsg(WinMsgType.ON_REFRESH_GUILD_MEMBER, new System.Object[]{refreshmemberList});
	}
	//当玩家捐赠时候，重新返回了积分等信息：
	public void onUpdateGuildInfo(Common.Common_GuildInfo _guildInfo)
	{
		// Checks only for null, not HasGuild, so an existing guild object is updated whatever its
		// Id.
		if (_guildInfo == null || _m_giGuild == null)
		{
			return;
		}
		
		_m_giGuild.setGuild(_guildInfo);
		
		WinMsg.SendMsg(WinMsgType.ON_RET_PLAYER_GUILD_INFO);
	}
	
	public void onQuitGuild()
	{
		if (!HasGuild())
		{
			return;
		}
		
		// State is reset before ON_QUIT_GUILD goes out, so listeners already see the player as
		// having left.
		clear();
		WinMsg.SendMsg(WinMsgType.ON_QUIT_GUILD);
	}
	//公会增加一个成员
	public void onAddNewMember(Common.Common_GuildMemberInfo _memberInfo)
	{
		if (!HasGuild())
		{
			return;
		}
		
		_m_giGuild.addMember(_memberInfo);
		WinMsg.SendMsg(WinMsgType.ON_GUILD_MEMBER_LIST_CHANGE);
	}
	public void onRemoveMember(long _uId)
	{
		if (!HasGuild())
		{
			return;
		}
		
		_m_giGuild.removeMember(_uId);
		WinMsg.SendMsg(WinMsgType.ON_GUILD_MEMBER_LIST_CHANGE);

		// Also drops the pending donate request made by the removed member. It is looked up by
		// requester uid, and at most one request is removed per call.
		WCGGuildDonateReqInfo reqInfo = _m_giGuild.getDonateReqInfoByReqPlayeUId(_uId); 
		if (reqInfo != null)
		{
			_m_giGuild.removeDonateReq(reqInfo.reqId);
		}
	}
	public void onAddApplyPlayer(Common.Common_GuildApplyInfo _applyInfo)
	{
		if (!HasGuild())
		{
			return;
		}
		
		_m_giGuild.addApply(_applyInfo);
		WinMsg.SendMsg(WinMsgType.ON_GUILD_APPLY_LIST_CHANGE);
	}
	public void onAddApplyGuild(Common.Common_GuildInfo _ApplyGuild)
	{
		// Appends without a duplicate check and sends no message; isAlreadyApplyGuild later
		// searches this list by guild Id.
		if(_ApplyGuild == null)
			return;

		_m_lRequestJoinGuildList.Add(new WCGCommonGuildInfo(_ApplyGuild));
	}
	public void onRemoveApply(long _sId)
	{
		if (!HasGuild())
		{
			return;
		}
		
		_m_giGuild.removeApply(_sId);
		WinMsg.SendMsg(WinMsgType.ON_GUILD_APPLY_LIST_CHANGE);
	}
	public void onAddChat(Common.Common_GuildChatInfo _chatInfo)
	{
		if (!HasGuild())
		{
			return;
		}

		_m_giGuild.addChat(_chatInfo);
		WinMsg.SendMsg(WinMsgType.ON_GUILD_CHAT_LIST_CHANGE, new System.Object[]{_m_giGuild.chatList});
	}
	public void onGuildMemberOnlineStateChange(long _uid, bool _isOnline)
	{
		if (!HasGuild())
		{
			return;
		}
		
		WCGGuildMemberInfo _guildMember = _m_giGuild.getMemberInfo(_uid);
		if (_guildMember == null)
		{
			return;
		}
		
		// The message is sent only when setOnline returns true.
		if (_guildMember.setOnline(_isOnline))
		{
			WinMsg.SendMsg(WinMsgType.ON_MEMBER_ONLINE_STATE_CHANGE, new System.Object[]{_guildMember});
		}
	}
	public void onGuildMemberUserStateChange(long _uid, EWCGUserState _newState)
	{
		if (!HasGuild())
		{
			return;
		}
		
		WCGGuildMemberInfo _guildMember = _m_giGuild.getMemberInfo(_uid);
		if (_guildMember == null)
		{
			return;
		}
		
		// As with online state, the message goes out only when setUserState returns true.
		if (_guildMember.setUserState(_newState))
		{
			WinMsg.SendMsg(WinMsgType.ON_MEMBER_USER_STATE_CHANGE, new System.Object[]{_guildMember});
		}
	}
	public void onRetGuildReqDonateList(List<Common.Common_GuildReqDonateInfo> _guildReqDonateList)
	{
		if (!HasGuild())
		{
			return;
		}
		
		_m_giGuild.setDonateReqInfoList(_guildReqDonateList);
		
		WinMsg.SendMsg(WinMsgType.ON_RET_GUILD_DONATE_REQ_LIST);
	}
	public void onRetGuildDonateLogList(List<Common.Common_GuildDonateInfo> _guildDonateList)
	{
		if (!HasGuild())
		{
			return;
		}

		_m_giGuild.setDonateLogList(_guildDonateList);
		
		WinMsg.SendMsg(WinMsgType.ON_RET_GUILD_DONATE_LOG_LIST);
	}
	public void onRetGuildReqDonate(Common.Common_GuildReqDonateInfo _guildReqDonate)
	{
		if (!HasGuild())
		{
			return;
		}

		// The payload is whatever onUpdateDonateReqInfo returns, not the incoming server object.
		WCGGuildDonateReqInfo oldReq = _m_giGuild.onUpdateDonateReqInfo(_guildReqDonate);

		WinMsg.SendMsg(WinMsgType.ON_UPDATE_GUILD_DONATE_REQ, new System.Object[]{oldReq});
	}
	
	public void onRetRemoveGuildDonateReq(long _guildId, long _reqId)
	{
		if (!HasGuild())
		{
			return;
		}
		
		// A removal addressed to a different guild Id is ignored.
		if (_m_giGuild.Id != _guildId)
		{
			return;
		}
		
		_m_giGuild.removeDonateReq(_reqId);
	}
	public void onRetGuildDonateLog(Common.Common_GuildDonateInfo _donateLog)
	{
		if (!HasGuild())
		{
			return;
		}

		_m_giGuild.onRetGuildDonateLog(_donateLog);
		
		// The payload is the request id taken from the incoming log.
		WinMsg.SendMsg(WinMsgType.ON_RET_GUILD_DONATE_LOG, new System.Object[]{_donateLog.getReqId()});
	}
	public void setGuildSendDonateReqCD(int _nextDonateReqRemainSec)
	{
		if (!HasGuild())
		{
			return;
		}
		
		// Stores the remaining seconds on the guild object, then tells the windows the
		// donate-request cooldown changed.
		_m_giGuild.setDoneSendDonateReqCD(_nextDonateReqRemainSec);
		
		WinMsg.SendMsg(WinMsgType.ON_GUILD_SEND_DONATE_REQ_CD_CHG);
	}
	public void clearApplyGuildList()
	{
		_m_lRequestJoinGuildList.Clear();
	}
	//如果聊天记录发送失败，将聊天cd重置
	public void resetSendChatCD()
	{
		_m_fDoneChatCDTime = 0;
	}
	
	//获取从服务器获得的公会列表
	public List<WCGCommonGuildInfo> getRecommendList(int _startIdx, int _count)
	{
		List<WCGCommonGuildInfo> result = new List<WCGCommonGuildInfo>();
		// Returns at most _count items starting at _startIdx. Example: with 7 entries, start 5 and
		// count 5 yield indices 5 and 6, so 2 items. A start at or past the end yields an empty
		// list.
		for (int i = _startIdx; i < _startIdx + _count; ++i)
		{
			if (i >= _m_lRecommendGuildList.Count)
			{
				break;
			}
			
			result.Add(_m_lRecommendGuildList[i]);
		}
		
		return result;
	}
	
	//或者默认加入的条件为允许所有玩家
	public long getDefaultJoinGradeId()
	{
		// Uses the first configured join condition, or 1 when the config list is empty.
		List<long> list = WCGSingleton<WCGRefCoreMgr>.instance.general.guild_join_condition_list;
		if (list.Count == 0)
		{
			return 1;
		}
		
		return list[0];
	}
	
	public int getRedTipNum()
	{
		// Adds up the pending applications, the donate tips and one more when the guild shop icon
		// is flashing. Example: 2 applications, 1 donate tip and a flashing shop give 4.
		int _redTipNum = 0;
		if(!HasGuild())
			return _redTipNum;
		_redTipNum += _m_giGuild.applyList.Count;
		
		_redTipNum += _m_giGuild.getDonateRedTipNum();

		if (WCGSingleton<WCGGuildShopMgr>.instance.IsHaveFlashIcon)
		{
			_redTipNum ++;
		}

		return _redTipNum;
	}
	
	public bool isAlreadyApplyGuild(long _guildId)
	{
		WCGCommonGuildInfo _requestJoinGuild = null;
		// Linear scan of the request-join list by guild Id, skipping null entries.
		for (int i = 0; i < _m_lRequestJoinGuildList.Count; ++i)
		{
			_requestJoinGuild = _m_lRequestJoinGuildList[i];
			if (_requestJoinGuild == null)
			{
				continue;
			}
			
			if (_requestJoinGuild.Id == _guildId)
			{
				return true;
			}
		}
		
		return false;
	}
	
	public void refreshDonateTotalTimeTag(int _timeTag)
	{
		if (!HasGuild())
		{
			return;
		}
		
		// Only updates local state; reqRefreshDonateTotalTimeTag is the call that tells the
		// server.
		_m_giGuild.setLastDonateLogTime(_timeTag);
	}
	//------向服务器发的信息
	//发送公会相关的信息，可被其他系统调用
	public void reqPlayerGuildInfo()
	{
		// These calls send unconditionally; whether the player is in a guild is left to the
		// server.
		WCGGSClientListener.sendMsgByLog(
			WCGGSWriter_014_GuildOp.make_001_ReqPlayerGuildInfo());
	}
	public void reqRequestJoinGuildList()
	{
		WCGGSClientListener.sendMsgByLog(
			WCGGSWriter_014_GuildOp.make_003_ReqRequestJoinGuildList());
	}
	//请求公会推荐列表
	public void reqQueryGuildList()
	{
		WCGGSClientListener.sendMsgByLog(WCGGSWriter_014_GuildOp.make_002_ReqQueryGuildList());
	}
	public void reqJoinGuild(long _guildId)
	{
		WCGGSClientListener.sendMsgByLog(WCGGSWriter_014_GuildOp.make_004_ReqJoinGuild(_guildId));
	}
	public void reqCancelJoinGuild(long _guildId)
	{
		WCGGSClientListener.sendMsgByLog(WCGGSWriter_014_GuildOp.make_005_ReqCancelJoinGuild(_guildId));
	}
	public void reqCreateGuild(string _name, string _manifesto, long _iconId, long _nationalId, long _limitGrades, EWCGGuildJoinLimit _joinLimit)
	{
		// Packs the creation fields into one base-info object; the join-limit enum is sent as its
		// int value.
		Common.OBLANOR_GuildBaseInfo baseGuildInfo = new Common.OBLANOR_GuildBaseInfo();
		baseGuildInfo.setGuildName(_name);
		baseGuildInfo.setManifesto(_manifesto);
		baseGuildInfo.setGuildIcon(_iconId);
		baseGuildInfo.setNational(_nationalId);
		baseGuildInfo.setJoinGrades(_limitGrades);
		baseGuildInfo.setJoinLimit((int)_joinLimit);
		WCGGSClientListener.sendMsgByLog(WCGGSWriter_014_GuildOp.make_006_ReqCreateGuild(baseGuildInfo));
	}
	public void reqSearchGuild(string _searchTxt)
	{
		WCGGSClientListener.sendMsgByLog(WCGGSWriter_014_GuildOp.make_007_ReqSearchGuild(_searchTxt));
	}
	public void reqGuildMemberList()
	{
		WCGGSClientListener.sendMsgByLog(WCGGSWriter_014_GuildOp.make_008_ReqGuildMemberList());
	}
	public void reqTransferGuildMaster(long _toUid)
	{
		WCGGSClientListener.sendMsgByLog(WCGGSWriter_014_GuildOp.make_009_ReqTransferGuildMaster(_toUid));
	}
	public void reqLeaveGuild()
	{
		WCGGSClientListener.sendMsgByLog(WCGGSWriter_014_GuildOp.make_010_ReqLeaveGuild());
	}
	public void reqKickOutMember(long _uId)
	{
		WCGGSClientListener.sendMsgByLog(WCGGSWriter_014_GuildOp.make_011_ReqKickOutMember(_uId));
	}
	public void reqChangeMemberPost(long _uId, EWCGGuildPost _guildPost)
	{
		WCGGSClientListener.sendMsgByLog(WCGGSWriter_014_GuildOp.make_012_ReqChangeMemberPost(_uId, _guildPost));
	}
	public void reqDisbandGuild()
	{
		WCGGSClientListener.sendMsgByLog(WCGGSWriter_014_GuildOp.make_014_ReqDisbandGuild());
	}
	public void reqGuildApplyList()
	{
		WCGGSClientListener.sendMsgByLog(WCGGSWriter_014_GuildOp.make_015_ReqGuildApplyList());
	}
	public void reqDealGuildApply(long _uid, bool _isAccept)
	{
		WCGGSClientListener.sendMsgByLog(WCGGSWriter_014_GuildOp.make_016_ReqDealGuildApply(_uid, _isAccept));
	}
	public void reqLoadGuildChatList()
	{
		WCGGSClientListener.sendMsgByLog(WCGGSWriter_014_GuildOp.make_017_ReqLoadGuildChatList());
	}
	public void reqReqSendGuildChat(string _chatContent)
	{
		WCGGSClientListener.sendMsgByLog(WCGGSWriter_014_GuildOp.make_018_ReqSendGuildChat(_chatContent));
	}
	public void reqChangeGuildName(string _name)
	{
		WCGGSClientListener.sendMsgByLog(WCGGSWriter_014_GuildOp.make_019_ReqChangeGuildName(_name));
	}
	public void reqChangeGuildIcon(long _iconId)
	{
		WCGGSClientListener.sendMsgByLog(WCGGSWriter_014_GuildOp.make_020_ReqChangeGuildIcon(_iconId));
	}
	public void reqChangeGuildNationalIcon(long _iconId)
	{
		WCGGSClientListener.sendMsgByLog(WCGGSWriter_014_GuildOp.make_021_ReqChangeGuildNational(_iconId));
	}
	public void reqChangeGuildJoinGrades(long _joinGrades)
	{
		WCGGSClientListener.sendMsgByLog(WCGGSWriter_014_GuildOp.make_022_ReqChangeGuildJoinGrades(_joinGrades));
	}
	public void reqChangeGuildJoinLimit(int _joinLimt)
	{
		WCGGSClientListener.sendMsgByLog(WCGGSWriter_014_GuildOp.make_023_ReqChangeGuildJoinLimit(_joinLimt));
	}
	public void reqChangeGuildManifesto(string _manifesto)
	{
		WCGGSClientListener.sendMsgByLog(WCGGSWriter_014_GuildOp.make_024_ReqChangeGuildManifesto(_manifesto));
	}
	public void reqGuildDailySign()
	{
		// This request and the ones after it are guild-scoped: they carry the current guild Id and
		// do nothing when HasGuild is false.
		if (!HasGuild())
		{
			return;
		}
		
		WCGGSClientListener.sendMsgByLog(WCGGSWriter_014_GuildOp.make_030_ReqGuildDailySign(_m_giGuild.Id));
	}
	public void reqGuildReqDonateList()
	{
		if (!HasGuild())
		{
			return;
		}
		
		WCGGSClientListener.sendMsgByLog(WCGGSWriter_014_GuildOp.make_031_ReqGuildReqDonateList(_m_giGuild.Id));
	}
	public void reqGuildDonateLogList()
	{
		if (!HasGuild())
		{
			return;
		}
		
		WCGGSClientListener.sendMsgByLog(WCGGSWriter_014_GuildOp.make_032_ReqGuildDonateLogList(_m_giGuild.Id));
	}
	public void reqSendGuildDonate(long _cardId)
	{
		if (!HasGuild())
		{
			return;
		}
		
		WCGGSClientListener.sendMsgByLog(WCGGSWriter_014_GuildOp.make_033_ReqSendGuildDonate(_m_giGuild.Id, _cardId));
	}
	public void reqDoGuildDonate(long _reqDonateId, long _cardId)
	{
		if (!HasGuild())
		{
			return;
		}

		WCGGSClientListener.sendMsgByLog(WCGGSWriter_014_GuildOp.make_034_ReqDoGuildDonate(_m_giGuild.Id, _reqDonateId, _cardId));
	}
	public void reqRefreshDonateTotalTimeTag(int _timeTag)
	{
		if (!HasGuild())
		{
			return;
		}
		
		WCGGSClientListener.sendMsgByLog(WCGGSWriter_014_GuildOp.make_037_ReqRefreshDonateTotalTimeTag(_m_giGuild.Id,_timeTag));
	}
}
