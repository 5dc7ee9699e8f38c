/*
 * Holds one camp's room user infos plus a flag marking the player's own camp; additem appends
 * entries and CampUserInfoList returns the live list, so edits made through it change the camp
 * itself.
 */
using System.Collections.Generic;
using ZALSALIO.p002_MatchOp;

public class NormalRoomCampUserInfo
{
	private List<ZALSALIO_002_010_NormalRoomUserInfo> _m_lCampUserInfoList =
		new List<ZALSALIO_002_010_NormalRoomUserInfo>();

	private bool _m_bIsSelfCamp;
	
	public NormalRoomCampUserInfo(bool _isSelfCamp,int _campID)
	{
		_m_bIsSelfCamp = _isSelfCamp;
	}
	
	public List<ZALSALIO_002_010_NormalRoomUserInfo> CampUserInfoList
	{
		get { return _m_lCampUserInfoList; }
	}
	
	public bool IsSelfCamp
	{
		get { return _m_bIsSelfCamp; }
	}
	
	public void additem(ZALSALIO_002_010_NormalRoomUserInfo _info)
	{
		if(_m_lCampUserInfoList != null)
			_m_lCampUserInfoList.Add(_info);
	}
}
