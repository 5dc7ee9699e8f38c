/*
 * Caches recorded elite battles for browsing, with one WCGLiveData per competition type, paged by
 * WCGGGUIWndLive.instance.ShowCount entries. Record lists from the server arrive through
 * addLiveInfo. They become WCGLiveInfo objects with two WCGLiveCampInfo sides of WCGLivePlayerInfo
 * and are appended to the matching type. Page and type changes either pass a cached page to the
 * ChgCompetitionTpye callback (page, max page, records, type) or send a request to the server. The
 * _m_dTempLiveData and _m_dTempLiveInfo fields are scratch slots overwritten by the lookups and
 * their callers.
 */
using UnityEngine;
using ZALSALIO;
using System.Collections.Generic;
using System;
using Common;

/**
 *	@file	WCGLiveMgr.cs
 *	@time	2014/09/16
 *	@brief	直播的管理
 */


//直播对局双方阵营信息
public class WCGLiveCampInfo
{
	private	int							_m_iCampScore = 0;
	private List<WCGLivePlayerInfo>		_m_lCampPlayerInfo = null;

	public WCGLiveCampInfo( int _campScore , List<ZALSALIO.p003_NormalOp.ZALSALIO_EliteBattleRecordPlayerInfo> _campPlayerInfo )
	{
		_m_iCampScore = _campScore;
		// The list must exist before _transList runs, because that method returns without adding
		// anything when the list is null.
		_m_lCampPlayerInfo = new List<WCGLivePlayerInfo>();
		_transList(_campPlayerInfo);
	}

	#region get/setter

	public int CampScore
	{
		get { return _m_iCampScore; }
	}

	public List<WCGLivePlayerInfo> CampPlayerInfo
	{
		get { return _m_lCampPlayerInfo; }
	}

	#endregion


	private void _transList( List<ZALSALIO.p003_NormalOp.ZALSALIO_EliteBattleRecordPlayerInfo> _playerInfo)
	{
		// A null player list leaves the camp with an empty list, and null entries are skipped, so
		// CampPlayerInfo is not null after construction.
		if ( _playerInfo == null || _m_lCampPlayerInfo == null )
			return ;

		for ( int i=0 ; i < _playerInfo.Count ; ++i )
		{
			ZALSALIO.p003_NormalOp.ZALSALIO_EliteBattleRecordPlayerInfo item = _playerInfo[i];
			if ( item == null )
				continue;
			_m_lCampPlayerInfo.Add( new WCGLivePlayerInfo(item.getUid() , item.getPlayerName() , item.getIcon() , item.getGrade() , item.getStarHonor() , item.getLegendScore() ,item.getLineup()) );
		}	
	}
}


//直播中玩家的信息
public class WCGLivePlayerInfo
{
	private	long						_m_lUid;
	private	string						_m_sPlayerName;
	private	WCGGTextureIndex			_m_tPlayerTexture;
	private	long						_m_lGradeLevel;
	private	WCGGradesRefObj				_m_dGradesRef;
	private	int							_m_iStarHoner;
	private	long						_m_lLegendScore;		//比赛获得的积分
	private	WCGTeamMemberLineUpInfo		_m_dlineUpInfo = null;
	
	public WCGLivePlayerInfo( long _uid ,string _name , long _iconIndex ,long _grade , int _startHoner , long _legendScore , Common_Lineup _lineupInfo )
	{
		_m_lUid = _uid;
		_m_sPlayerName = _name;
		// Icon and grade are resolved from the reference tables once, here. An unknown icon leaves
		// the texture null, and an unknown grade leaves the grade reference null, which GradeSrc
		// turns into a null description.
		WCGPlayerIconRefObj iconRef = WCGSingleton<WCGRefCoreMgr>.instance.playerIconMap.getRef( _iconIndex );
		if ( iconRef != null )
		{
			_m_tPlayerTexture = iconRef.texIcon;
		}
		_m_lGradeLevel = _grade;
		_m_dGradesRef = WCGSingleton<WCGRefCoreMgr>.instance.gradesMap.getRef( _m_lGradeLevel );
		_m_iStarHoner = _startHoner;
		_m_lLegendScore = _legendScore;
		// ActorList and HeroList check this wrapper for null, but the constructor always creates
		// it.
		_m_dlineUpInfo = new WCGTeamMemberLineUpInfo( _lineupInfo );
	}

	#region get/setter
	public long UID
	{
		get{ return _m_lUid; }
	}

	public string PlayerName
	{
		get{ return _m_sPlayerName; }
	}

	public  WCGGTextureIndex PlayerTexure
	{
		get{ return _m_tPlayerTexture; }
	}

	public long GradeLevel
	{
		get{ return _m_lGradeLevel; }
	}

	public int StartHoner
	{
		get{ return _m_iStarHoner; }
	}

	public long LegendScore
	{
		get{ return _m_lLegendScore;}
	}

	public string GradeSrc
	{
		get{ return (_m_dGradesRef == null)?null:_m_dGradesRef.grades_des; }
	}

	public List<WCGTeamMemberLineUpActorInfo> ActorList
	{
		get{ return (_m_dlineUpInfo == null)?null: _m_dlineUpInfo.ActorList; }
	}

	public List<WCGTeamMemberLineUpActorInfo> HeroList
	{
		get{ return (_m_dlineUpInfo == null)?null: _m_dlineUpInfo.HeroList; }
	}



	#endregion
}

//直播信息
public class WCGLiveInfo
{
	private	long				_m_lLiveID;	
	private	WCGLiveCampInfo		_m_dLeftCampInfo;	//左边阵营信息	
	private	WCGLiveCampInfo		_m_dRightCampInfo;	//右边阵营信息
	private bool				_m_bIsShow;			//判断是否展开过详细信息
	private	int					_m_iViewCount;		//该直播的观看次数
	private int					_m_lEndTimeSec;		//该直播结束的时间
	private	int					_m_iBatleTimeMS;	//该直播持续的时间

	public WCGLiveInfo(long _liveID , long _endTime, int _viewCount, int _battleTimeMs, ZALSALIO.p003_NormalOp.ZALSALIO_EliteBattleRecordCamp _leftCampInfo , ZALSALIO.p003_NormalOp.ZALSALIO_EliteBattleRecordCamp _rightCampInfo)
	{
		_m_lLiveID = _liveID;
		_m_bIsShow = false;
		_m_iViewCount = _viewCount;
		_m_iBatleTimeMS = _battleTimeMs;
		_m_lEndTimeSec = (int)_endTime;

		// A missing camp gives a null side, so LeftCampInfo and RightCampInfo can be null.
		_m_dLeftCampInfo = ( _leftCampInfo == null ) ? null : new WCGLiveCampInfo(_leftCampInfo.getScore(), _leftCampInfo.getPlayers());
		_m_dRightCampInfo = ( _rightCampInfo == null ) ? null : new WCGLiveCampInfo(_rightCampInfo.getScore(), _rightCampInfo.getPlayers());
	}

	#region get/setter

	public long LiveID
	{
		get { return _m_lLiveID; }
	}

	public bool IsShow
	{
		get { return _m_bIsShow; }
		set { _m_bIsShow = value;}
	}

	public int ViewCount
	{
		get { return _m_iViewCount; }
	}

	public int leftTime
	{
		// The server time tag is divided by 1000 and the end time is subtracted, so the value
		// grows after the battle ends. Example: a tag of 1,000,500,000 gives 1,000,500, and with
		// an end time of 1,000,000 the result is 500.
		get{return (int)(WCGFpsAndPingMgr.instance.serverTimeTag/1000) - _m_lEndTimeSec;}
	}

	public int BattleTiemMs
	{
		get { return _m_iBatleTimeMS; }
	}

	public WCGLiveCampInfo LeftCampInfo
	{
		get { return _m_dLeftCampInfo; }
	}
	
	public WCGLiveCampInfo RightCampInfo
	{
		get { return _m_dRightCampInfo; }
	}

	#endregion

}


/// <summary>
/// 直播数据  相关的类型数据集合
/// </summary>
public class WCGLiveData
{
	private	EWCGLiveCompetitionType		_m_eLiveCompetitionType;	//直播的类型
	private int							_m_iMaxPageIndex;			//最大页数
	private	int							_m_iCurPageIndex;			//当前页数
	private List<WCGLiveInfo>			_m_lLiveInfoList;			//直播信息数据集合
	private List<WCGLiveInfo>			_m_TempLiveInfoList;		//用于返回上次记录的数据

	public WCGLiveData( EWCGLiveCompetitionType _type )
	{
		_m_eLiveCompetitionType = _type;
		// Pages are numbered from 1; both indexes stay at 1 until addnewLiveInfo stores the
		// server's values.
		_m_iMaxPageIndex = 1;
		_m_iCurPageIndex = 1;
		_m_lLiveInfoList = new List<WCGLiveInfo>();
		_m_TempLiveInfoList = new List<WCGLiveInfo>();
	}

	#region get/setter
	
	/// <summary>
	/// Gets the type of the live competition.
	/// </summary>
	/// <value>The type of the live competition.</value>
	public EWCGLiveCompetitionType LiveCompetitionType
	{
		get { return _m_eLiveCompetitionType; }
	}

	/// <summary>
	/// Gets the max index of the page.
	/// </summary>
	/// <value>The index of the max page.</value>
	public int MaxPageIndex
	{
		get { return _m_iMaxPageIndex; }
	}

	/// <summary>
	/// Gets the index of the current page.
	/// </summary>
	/// <value>The index of the current page.</value>
	public int CurPageIndex
	{
		get { return _m_iCurPageIndex; }
	}

	/// <summary>
	/// Gets the live info list.
	/// </summary>
	/// <value>The live info list.</value>
	public List<WCGLiveInfo> LiveInfoList
	{
		get { return _m_lLiveInfoList; }
	}

	public List<WCGLiveInfo> curInfoList
	{
		get{ return liveInfo(_m_iCurPageIndex); }
	}

	#endregion


	#region public functions

	public bool PageLegal( int _page )
	{
		// Compares only against the max page reported by the server.
		return _m_iMaxPageIndex >= _page;
	}

	public List<WCGLiveInfo> liveInfo( int _page )
	{
		if ( !PageLegal( _page ) || _m_lLiveInfoList == null )
			return null;

		// The page must also be at least partly cached. Example: 25 records and ShowCount 10 give
		// Ceil(2.5) = 3, so page 3 is served and page 4 returns null.
		if ( Mathf.Ceil((float)_m_lLiveInfoList.Count/(float)WCGGGUIWndLive.instance.ShowCount) < _page )
			return null;

		// The slice starts at ShowCount*(page-1) and takes ShowCount records or whatever remains.
		// Example: with 25 records, page 2 takes 10 from index 10 and page 3 takes 5 from index
		// 20. GetRange builds a new list on each call.
		_m_TempLiveInfoList = _m_lLiveInfoList.GetRange( WCGGGUIWndLive.instance.ShowCount  * (_page-1) , _m_lLiveInfoList.Count - WCGGGUIWndLive.instance.ShowCount  * (_page-1) >WCGGGUIWndLive.instance.ShowCount ?WCGGGUIWndLive.instance.ShowCount :_m_lLiveInfoList.Count - WCGGGUIWndLive.instance.ShowCount  * (_page-1))  ;
		// Reading a page also makes it the current page, so curInfoList and the paging calls move
		// CurPageIndex as a side effect.
		_m_iCurPageIndex = _page;
		return _m_TempLiveInfoList;
	}
	 
	//添加直播的信息
	public void addnewLiveInfo( int curpage ,int _totalPage ,  List<ZALSALIO.p003_NormalOp.ZALSALIO_EliteBattleRecordInfo> _elitBattleRecordInfo )
	{
		// The server's page numbers overwrite the local ones, while records are only appended,
		// never cleared or deduplicated. liveInfo slices them by position, so each page holds
		// whatever was received at that offset.
		_m_iCurPageIndex = curpage;
		_m_iMaxPageIndex = _totalPage;

		if ( _elitBattleRecordInfo != null )
		{
			for ( int i=0; i<_elitBattleRecordInfo.Count; ++i )
			{
				ZALSALIO.p003_NormalOp.ZALSALIO_EliteBattleRecordInfo info = _elitBattleRecordInfo[i];
				if ( info == null )
				{
					continue;
				}

				_m_lLiveInfoList.Add( new WCGLiveInfo( info.getRecordId() , info.getEndTimeSec() , info.getViewCount() , info.getBattleTimeMs() ,info.getCampA(),info.getCampB()) );
			}
		}
	}



	#endregion

}



//直播信息的管理类
public class WCGLiveMgr : WCGSingleton<WCGLiveMgr>
{

	private	List<WCGLiveData>											_m_lLiveDate;
	private Action<int , int ,List<WCGLiveInfo> , EWCGLiveCompetitionType>		_m_aChgCompetitionTpye;

	private WCGLiveInfo				_m_dTempLiveInfo;	//临时添加直播信息
	private WCGLiveData				_m_dTempLiveData;	//临时添加数据信息集合

	public WCGLiveMgr()
	{
		// One entry is made for each integer from 0 to the member count minus one, cast to the
		// enum, so _getLiveDataWithType finds a type only when its value is in that range.
		_m_lLiveDate = new List<WCGLiveData>( Enum.GetValues(typeof(EWCGLiveCompetitionType)).Length );

		for ( int i=0; i<Enum.GetValues(typeof(EWCGLiveCompetitionType)).Length; ++i)
		{
			_m_lLiveDate.Add( new WCGLiveData( (EWCGLiveCompetitionType)i ));
		}

		_m_aChgCompetitionTpye = null;
	}

	#region  get/setter


	public System.Action<int , int , List<WCGLiveInfo> , EWCGLiveCompetitionType> ChgCompetitionTpye
	{
		get { return _m_aChgCompetitionTpye; }
		set { _m_aChgCompetitionTpye = value; }
	} 



	#endregion
	////////////////////////////////////////////////////////////////////////
	#region public functions
	////////////////////////////////////////////////////////////////////////

	/// <summary>
	/// Adds the live info. 
	///		add livinfo to livedata
	/// </summary>
	/// <param name="_type">Type.</param>
	/// <param name="curpage">Curpage.</param>
	/// <param name="_totalPage">_total page.</param>
	/// <param name="_elitBattleRecordInfo">_elit battle record info.</param>
	public void addLiveInfo( int _type ,int curpage ,int _totalPage , List<ZALSALIO.p003_NormalOp.ZALSALIO_EliteBattleRecordInfo> _elitBattleRecordInfo )
	{
		// A null record list is ignored entirely: page numbers are not updated and the callback is
		// not called.
		if ( _elitBattleRecordInfo == null )
			return ;
		
		// The int type from the server is cast to the enum without a check; an unmatched value
		// gives null here and no records are stored.
		_m_dTempLiveData = _getLiveDataWithType((EWCGLiveCompetitionType)_type);
		if ( _m_dTempLiveData != null )
		{
			_m_dTempLiveData.addnewLiveInfo( curpage ,_totalPage , _elitBattleRecordInfo );
		}

		if ( _m_aChgCompetitionTpye != null )
		{
			// The callback gets the page and max page just stored, plus that page's slice from the
			// cache.
			_m_aChgCompetitionTpye.Invoke(_m_dTempLiveData.CurPageIndex , _m_dTempLiveData.MaxPageIndex ,  _m_dTempLiveData.curInfoList , (EWCGLiveCompetitionType)_type);
		}
		
	}

	private WCGLiveData _getLiveDataWithType( EWCGLiveCompetitionType _type )
	{
		if ( _m_lLiveDate == null )
			return null;
		for ( int i=0 ;i < _m_lLiveDate.Count ; ++i )
		{
			// The scan writes each visited entry into the shared _m_dTempLiveData field, which
			// callers then overwrite with the return value.
			_m_dTempLiveData = _m_lLiveDate[i];
			if ( _m_dTempLiveData == null)
				continue;
			if ( _m_dTempLiveData.LiveCompetitionType == _type )
			{
				return _m_dTempLiveData;
			}
		}
		return null;
	}


	/// <summary>
	/// Gets the live info with I.
	/// </summary>
	/// <returns>The live info with I.</returns>
	/// <param name="_liveID">_live I.</param>
	public WCGLiveInfo getLiveInfoWithID( long _liveID)
	{
		if ( _m_lLiveDate == null )
			return null;
		
		for ( int i=0; i<_m_lLiveDate.Count; ++i)
		{
			_m_dTempLiveData = _m_lLiveDate[i];
			if ( _m_dTempLiveData == null)
				continue;
			// Types are scanned in list order, and the first record with the ID is returned, even
			// if the same ID sits under another type.
			for ( int j=0; j<_m_dTempLiveData.LiveInfoList.Count; ++j)
			{
				_m_dTempLiveInfo =  _m_dTempLiveData.LiveInfoList[j];
				if ( _m_dTempLiveInfo == null )
					continue;
				if ( _m_dTempLiveInfo.LiveID == _liveID )
				{
					return _m_dTempLiveInfo;
				}
			}
		}
		return null;
	}

	/// <summary>
	/// Chgs the current page live info with type.
	///		do not has page , then send from sever
	/// </summary>
	/// <param name="_type">Type.</param>
	/// <param name="page">Page.</param>
	public void chgCurPageLiveInfoWithType(EWCGLiveCompetitionType _type , int page = 0)
	{
		_m_dTempLiveData = _getLiveDataWithType(_type);
		if ( _m_dTempLiveData == null)
			return ;

		// Zero or a negative page re-sends the current cached page through the callback without
		// contacting the server.
		if ( page <= 0 )
		{
			if ( _m_aChgCompetitionTpye != null )
			{
				_m_aChgCompetitionTpye.Invoke( _m_dTempLiveData.CurPageIndex , _m_dTempLiveData.MaxPageIndex , _m_dTempLiveData.curInfoList  , _type);
			}
			return ;
		}


		// A cached page goes to the callback. When the page is not cached, or no callback is set,
		// a request for that type, page and ShowCount records is sent instead. On the cached path
		// liveInfo runs twice, each time setting CurPageIndex to page.
		if ( _m_aChgCompetitionTpye != null && _m_dTempLiveData.liveInfo( page ) != null )
		{
			_m_aChgCompetitionTpye.Invoke( page , _m_dTempLiveData.MaxPageIndex ,_m_dTempLiveData.liveInfo(page) , _type  );
		}else
			WCGGSClientListener.instance.sendMesByLog( WCGGSWriter_003_PlayerOp.make_016_ReqEliteBattleRecords( (int)_type , page , WCGGGUIWndLive.instance.ShowCount ));
	}

	/// <summary>
	/// Chgs the type of the competition.
	///		do not has competition live info , then send from sever
	/// </summary>
	/// <param name="_type">Type.</param>
	public void chgCompetitionType( EWCGLiveCompetitionType _type )
	{

		_m_dTempLiveData = _getLiveDataWithType(_type);
		if ( _m_dTempLiveData == null)
			return ;
		
		// An empty cache for the type asks the server for page 1; otherwise the current page is
		// re-sent from the cache without a request.
		if (  _m_dTempLiveData.LiveInfoList.Count == 0 )
		{
			WCGGSClientListener.instance.sendMesByLog( WCGGSWriter_003_PlayerOp.make_016_ReqEliteBattleRecords( (int)_m_dTempLiveData.LiveCompetitionType , 1 , WCGGGUIWndLive.instance.ShowCount ));
			return;
		}
		if ( _m_aChgCompetitionTpye != null )
		{
			_m_aChgCompetitionTpye.Invoke( _m_dTempLiveData.CurPageIndex , _m_dTempLiveData.MaxPageIndex ,  _m_dTempLiveData.curInfoList  , _type);
		}
	}
	


	/// <summary>
	/// Reqs the play record.
	/// </summary>
	/// <param name="_recordID">_record I.</param>
	public void reqPlayRecord( long _recordID )
	{
		// The record is marked shown when it is cached, but the playback request to
		// WCGBattleRecordMgr is sent either way.
		_m_dTempLiveInfo  = getLiveInfoWithID( _recordID );

		if ( _m_dTempLiveInfo != null )
		{
			_m_dTempLiveInfo.IsShow = true;
		}

		WCGSingleton<WCGBattleRecordMgr>.instance.reqBattlePlayerRecord( _recordID );
	}



	#endregion
	////////////////////////////////////////////////////////////////////////
}
