/*
 * Caches info about other players in a list searched by uid. addOtherPlayer first removes any
 * entry with the same uid, so entries added through it stay unique per uid.
 * reqLookUpOtherPlayerInfo asks the server for one player's info.
 */
using UnityEngine;
using System.Collections.Generic;
using ZALSALIO.p001_BasicOp;

public class WCGOtherPlayerMgr : WCGSingleton<WCGOtherPlayerMgr> {
	private List<OtherPlayerInfo> _m_lOtherPlayerList;
	
	///-----------Get--------------
	private int otherPlayerCount { get {return _m_lOtherPlayerList.Count;}}
	
	///-----------privilete-----------
	public WCGOtherPlayerMgr()
	{
		_m_lOtherPlayerList = new List<OtherPlayerInfo>();
	}
	///-----------public---------------
	public OtherPlayerInfo addOtherPlayer(ZALSALIO_001_006_Inter_PlayerInfo _otherPlayerInfo)
	{
		if (_otherPlayerInfo == null)
		{
			return null;
		}
		
		// The old entry is removed before adding, so the replacement lands at the end of the list.
		removeOtherPlayer(_otherPlayerInfo.getUid());
		OtherPlayerInfo _newOtherPlayer = new OtherPlayerInfo(_otherPlayerInfo);
		_m_lOtherPlayerList.Add(_newOtherPlayer);
		
		return _newOtherPlayer;
	}
	public void removeOtherPlayer(long _uId)
	{
		OtherPlayerInfo _oldOtherPlayer = getOtherPlayer(_uId);
		if (_oldOtherPlayer != null)
		{
			_m_lOtherPlayerList.Remove(_oldOtherPlayer);
		}
	}
	public void clear()
	{
		_m_lOtherPlayerList.Clear();
	}
	public OtherPlayerInfo getOtherPlayer(long _uid)
	{
		OtherPlayerInfo result = null;
		// Linear scan for the first entry whose UID matches; null when none does.
		for (int i = 0; i < _m_lOtherPlayerList.Count; ++i)
		{
			result = _m_lOtherPlayerList[i];
			if (result.UID == _uid)
			{
				return result;
			}
		}
		
		return null;
	}
	public OtherPlayerInfo getOtherPlayerByIndex(int _index)
	{
		// Out-of-range indexes return null instead of throwing.
		if (_index < 0 || _index >= _m_lOtherPlayerList.Count)
		{
			return null;
		}
		
		return _m_lOtherPlayerList[_index];
	}
	
	public void reqLookUpOtherPlayerInfo(long _uid)
	{
		WCGGSClientListener.sendMsgByLog(
			WCGGSWriter_001_BasicOp.make_006_ReqLookUpOtherPlayerInfo(_uid));
	}
}
