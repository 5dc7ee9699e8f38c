/*
 * Singleton holding the client's custom-battle lobby state: the current room-list page, search
 * results, a refresh-button cooldown, the grades allowed for joining, and battle configs per match
 * type. The req methods only send messages; state changes when onRetCustomRoomList or
 * onRetSearchCustomRoom is called with a reply, which rebuilds the matching list, sorts it and
 * broadcasts it through WinMsg. Per-match-type config lists are built lazily from ref data on
 * first request and cached until clear. getLastGrade and getNextGrade step through the join-grade
 * list with wrap-around.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using ZALSALIO.p008_CustomGameOpt;

public class WCGCustomBattleRoomMgr : WCGSingleton<WCGCustomBattleRoomMgr>
{
	private EWCGCustomMatchType _m_eMatchType;
	private int _m_iCurPage;
	private int _m_iTotalPage;
	private List<WCGCustomBattleRoomInfo> _m_lRoomList;
	private List<WCGCustomBattleRoomInfo> _m_lSearchRoomList;
	private bool _m_bHasSearchResult;
	/// <summary>
	/// Moment, in Time.realtimeSinceStartup seconds, from which refresh is allowed again; 0 means
	/// allowed now.
	/// </summary>
	private float _m_fDoneUseRefreshButtonCDTime;
	private List<WCGGradesRefObj> _m_lJoinGradeList;
	private Dictionary<EWCGCustomMatchType, List<CustomBattleInfo>> _m_dCustomBattleMap;
	private Dictionary<EWCGCustomMatchType, CustomBattleInfo> _m_dDefaultMap;

	/// <summary>
	/// Cooldown length in seconds, added to the current real time by setRefreshCD.
	/// </summary>
	private int use_refresh_button_cd_cfg = 3;

	public WCGCustomBattleRoomMgr()
	{
		_m_lRoomList = new List<WCGCustomBattleRoomInfo>();
		_m_lSearchRoomList = new List<WCGCustomBattleRoomInfo>();
		_m_lJoinGradeList = new List<WCGGradesRefObj>();

		// The list keeps the order of the general config's grade ids, and getLastGrade and
		// getNextGrade depend on that order.
		for (int iTmpIndex = 0; iTmpIndex < WCGSingleton<WCGRefCoreMgr>.instance.general.custom_battle_join_room_grades.Count; ++iTmpIndex)
		{
			_m_lJoinGradeList.Add(WCGSingleton<WCGRefCoreMgr>.instance.gradesMap.getRef(WCGSingleton<WCGRefCoreMgr>.instance.general.custom_battle_join_room_grades[iTmpIndex]));
		}

		_m_dDefaultMap = new Dictionary<EWCGCustomMatchType, CustomBattleInfo>();
		// Match-base ids 1, 2 and 3 are paired by hand with the one, two and three player match
		// types; each default is the custom-battle record named by that entry's default_dungeon.
		_m_dDefaultMap.Add(EWCGCustomMatchType.ONE_TO_ONE,
			new CustomBattleInfo(WCGSingleton<WCGRefCoreMgr>.instance.customBattleMap.getRef(WCGSingleton<WCGRefCoreMgr>.instance.matchBaseInfoMap.getRef(1).default_dungeon)));
		_m_dDefaultMap.Add(EWCGCustomMatchType.TWO_TO_TWO,
			new CustomBattleInfo(WCGSingleton<WCGRefCoreMgr>.instance.customBattleMap.getRef(WCGSingleton<WCGRefCoreMgr>.instance.matchBaseInfoMap.getRef(2).default_dungeon)));
		_m_dDefaultMap.Add(EWCGCustomMatchType.THREE_TO_THREE,
			new CustomBattleInfo(WCGSingleton<WCGRefCoreMgr>.instance.customBattleMap.getRef(WCGSingleton<WCGRefCoreMgr>.instance.matchBaseInfoMap.getRef(3).default_dungeon)));

		// Starts empty and is filled one match type at a time by getCustomBattleList.
		_m_dCustomBattleMap = new Dictionary<EWCGCustomMatchType, List<CustomBattleInfo>>(new EWCGCustomMatchTypeComparer());
	}

	public EWCGCustomMatchType matchType
	{
		get { return _m_eMatchType; }
	}

	public int curPage
	{
		get { return _m_iCurPage; }
	}

	public int totalPage
	{
		get { return _m_iTotalPage; }
	}

	public bool hasSearchResult
	{
		get { return _m_bHasSearchResult; }
	}

	public List<WCGGradesRefObj> joinGradeList
	{
		get { return _m_lJoinGradeList; }
	}

	public CustomBattleInfo getDefaultConfig(EWCGCustomMatchType _matchType)
	{
		CustomBattleInfo cbiInfo = null;
		// Gives null for any match type other than the three added in the constructor.
		if (_m_dDefaultMap.TryGetValue(_matchType, out cbiInfo))
		{
			return cbiInfo;
		}

		return null;
	}

	/// <summary>
	/// Example: setRefreshCD at real time 100.0 stores 103.0, so this returns false until 103.0 and
	/// true from then on.
	/// </summary>
	public bool canUseRefreshButtom()
	{
		if (Time.realtimeSinceStartup >= _m_fDoneUseRefreshButtonCDTime)
		{
			return true;
		}

		return false;
	}

	public void setRefreshCD()
	{
		_m_fDoneUseRefreshButtonCDTime = Time.realtimeSinceStartup + use_refresh_button_cd_cfg;
	}

	public void resetReqRoomListCD()
	{
		_m_fDoneUseRefreshButtonCDTime = 0;
	}

	/// <summary>
	/// Drops the room page, cached config lists, cooldown and search results, but keeps the
	/// defaults, join grades, page numbers and last match type.
	/// </summary>
	public void clear()
	{
		_m_lRoomList.Clear();
		_m_dCustomBattleMap.Clear();
		_m_fDoneUseRefreshButtonCDTime = 0;
		resetSearch();
	}

	public void resetSearch()
	{
		_m_lSearchRoomList.Clear();
		_m_bHasSearchResult = false;
	}

	/// <summary>
	/// Returns the previous grade, wrapping from the first to the last: with [A, B, C], A gives C
	/// and B gives A. A grade not in the list gives null.
	/// </summary>
	public WCGGradesRefObj getLastGrade(WCGGradesRefObj _gradeRef)
	{
		if (null == _m_lJoinGradeList || null == _gradeRef)
		{
			return null;
		}

		int iIndex = _m_lJoinGradeList.IndexOf(_gradeRef);
		if (0 > iIndex)
		{
			return null;
		}

		if (0 == iIndex)
		{
			iIndex = _m_lJoinGradeList.Count;
		}

		iIndex -= 1;
		return _m_lJoinGradeList[iIndex];
	}

	/// <summary>
	/// Returns the following grade, wrapping from the last to the first: with [A, B, C], C gives A.
	/// </summary>
	public WCGGradesRefObj getNextGrade(WCGGradesRefObj _gradeRef)
	{
		if (null == _m_lJoinGradeList || null == _gradeRef)
		{
			return null;
		}

		int iIndex = _m_lJoinGradeList.IndexOf(_gradeRef);
		if (0 > iIndex)
		{
			return null;
		}

		iIndex += 1;
		if (_m_lJoinGradeList.Count == iIndex)
		{
			iIndex = 0;
		}
		return _m_lJoinGradeList[iIndex];
	}

	public CustomBattleInfo getCustomBattleInfo(EWCGCustomMatchType _matchType, long _dungeonId)
	{
		// Goes through the singleton rather than this object, and builds and caches the list if
		// the type is not cached yet. The first entry with the dungeon id wins.
		List<CustomBattleInfo> lBattleList = WCGSingleton<WCGCustomBattleRoomMgr>.instance.getCustomBattleList(_matchType);
		CustomBattleInfo cbiTmpInfo = null;
		for (int iTmpIndex = 0; iTmpIndex < lBattleList.Count; ++iTmpIndex)
		{
			cbiTmpInfo = lBattleList[iTmpIndex];
			if (cbiTmpInfo.dungeonId == _dungeonId)
			{
				return cbiTmpInfo;
			}
		}

		return null;
	}

	/// <summary>
	/// The current page is searched first, then the search results.
	/// </summary>
	public WCGCustomBattleRoomInfo getCustomBattleRoomInfo(long _roomId)
	{
		for (int iTmpIndex = 0; iTmpIndex < _m_lRoomList.Count; ++iTmpIndex)
		{
			if (_m_lRoomList[iTmpIndex].roomId == _roomId)
			{
				return _m_lRoomList[iTmpIndex];
			}
		}

		// A room found by search need not be on the list page
		return _m_lSearchRoomList.Find(_room => _room.roomId == _roomId);
	}

	/// <summary>
	/// Replaces the page wholesale with the reply, skipping null entries. Sorting uses
	/// WCGCustomBattleRoomInfo's own ordering. The list object itself is broadcast, so receivers
	/// see later changes to it.
	/// </summary>
	public void onRetCustomRoomList(ZALSALIO_008_018_RetCustomRoomList _msg)
	{
		_m_eMatchType = (EWCGCustomMatchType)_msg.getType();
		_m_iCurPage = _msg.getCurPage();
		_m_iTotalPage = _msg.getTotalPage();
		_m_lRoomList.Clear();
		Common.Common_CustomRoomListItem cRoomInfo = null;
		for (int iTmpIndex = 0; iTmpIndex < _msg.getRooms().Count; ++iTmpIndex)
		{
			cRoomInfo = _msg.getRooms()[iTmpIndex];
			if (null == cRoomInfo)
			{
				continue;
			}

			_m_lRoomList.Add(new WCGCustomBattleRoomInfo(cRoomInfo));
		}
		_m_lRoomList.Sort();

		WinMsg.SendMsg(WinMsgType.ON_RET_CUSTOM_BATTLE_ROOM_LIST, new object[] {_m_lRoomList});
	}

	public void onRetSearchCustomRoom(List<Common.Common_CustomRoomListItem> _rooms)
	{
		// A null reply keeps the previous results and flag unchanged. An empty reply still sets
		// the flag, with an empty list.
		if (null == _rooms)
		{
			return;
		}
		_m_lSearchRoomList.Clear();
		Common.Common_CustomRoomListItem cRoomInfo = null;
		for (int iTmpIndex = 0; iTmpIndex < _rooms.Count; ++iTmpIndex)
		{
			cRoomInfo = _rooms[iTmpIndex];
			if (null == cRoomInfo)
			{
				continue;
			}
			_m_lSearchRoomList.Add(new WCGCustomBattleRoomInfo(cRoomInfo));
		}

		_m_bHasSearchResult = true;
		_m_lSearchRoomList.Sort();

		WinMsg.SendMsg(WinMsgType.ON_RET_SEARCH_CUSTOM_BATTLE_ROOM, new object[] {_m_lSearchRoomList});
	}

	public List<CustomBattleInfo> getCustomBattleList(EWCGCustomMatchType _matchType)
	{
		// Recreated here because callers may reach this before any other setup of the map.
		if (null == _m_dCustomBattleMap)
		{
			_m_dCustomBattleMap = new Dictionary<EWCGCustomMatchType, List<CustomBattleInfo>>(new EWCGCustomMatchTypeComparer());
		}

		List<CustomBattleInfo> lInfoList = null;
		if (_m_dCustomBattleMap.TryGetValue(_matchType, out lInfoList))
		{
			return lInfoList;
		}

		lInfoList = new List<CustomBattleInfo>();
		WCGCustomBattleRefObj cbrTmpRef = null;
		for (int iTmpIndex = 0; iTmpIndex < WCGSingleton<WCGRefCoreMgr>.instance.customBattleList.Count; ++iTmpIndex)
		{
			cbrTmpRef = WCGSingleton<WCGRefCoreMgr>.instance.customBattleList[iTmpIndex];
			if (null == cbrTmpRef || cbrTmpRef.match_type != _matchType)
			{
				continue;
			}

			lInfoList.Add(new CustomBattleInfo(cbrTmpRef));
		}
		// Guards the Add, which throws on a duplicate key.
		if (!_m_dCustomBattleMap.ContainsKey(_matchType))
		{
			_m_dCustomBattleMap.Add(_matchType, lInfoList);
		}

		return lInfoList;
	}

	/// <summary>
	/// Requests only send a message; no field here changes until a reply handler runs.
	/// </summary>
	public void reqCustomRoomList(EWCGCustomMatchType _matchType, int _page)
	{
		WCGGSClientListener.sendMsgByLog(WCGGSWriter_008_CustomGameOp.make_008_018_ReqCustomRoomList(_matchType, _page));
	}

	public void reqConfigCustomRoom(long _dungeonId, int _minGrade, string _password, bool _isCanOb)
	{
		WCGGSClientListener.sendMsgByLog(WCGGSWriter_008_CustomGameOp.make_008_019_ReqConfigCustomRoom(_dungeonId, _minGrade, _password, _isCanOb));
	}

	public void reqSearchCustomRoom(long _roomId)
	{
		WCGGSClientListener.sendMsgByLog(WCGGSWriter_008_CustomGameOp.make_008_020_ReqSearchCustomRoom(_roomId));
	}

	public void reqReqQuickJoinCustomRoom()
	{
		WCGGSClientListener.sendMsgByLog(WCGGSWriter_008_CustomGameOp.make_008_021_ReqQuickJoinCustomRoom());
	}

	public void reqJoinCustomRoom(long _roomId, string _password)
	{
		WCGGSClientListener.sendMsgByLog(WCGGSWriter_008_CustomGameOp.make_008_022_ReqJoinCustomRoom(_roomId, _password));
	}
}
