/*
 * Reads the pre-game notice on first access. The message from WCGGameBeforeNoticeMgr is parsed as
 * a JSON array, and its first element becomes a NoticeInfo. hasBeforeNotice then checks that
 * notice against the current local time.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using LitJson;

public class NoticeMgr : WCGSingleton<NoticeMgr> {

	NoticeInfo _m_niBeforeNotice;
	bool _m_bInitBeforeNotice;
	List<NoticeInfo> _m_niAfterNotice;
	bool _m_bInitAfterNotice;


	public NoticeMgr()
	{
		_m_niBeforeNotice = null;
		_m_niAfterNotice = new List<NoticeInfo> ();
		_m_bInitBeforeNotice = false;
		_m_bInitAfterNotice = false;
	}

	public NoticeInfo beforeNotice
	{
		// The init flag guards the parse, not a null check, so a missing notice is not looked up
		// again on later reads.
		get{
			if( !_m_bInitBeforeNotice )
			{
				analysisGameBeforeNotice();
			}


			return _m_niBeforeNotice;
		}
	}

	public bool hasBeforeNotice
	{
		get{
			if( beforeNotice == null )
				return false;

			if( beforeNotice.content == null )
				return false;

			// The window is half-open: the notice counts from beginTime up to, but not including,
			// endTime.
			if( System.DateTime.Now < beforeNotice.beginTime || System.DateTime.Now >= beforeNotice.endTime )
				return false;

			return true;
		}
	}

	public int afterNoticeCount
	{
		get{
			return _m_niAfterNotice.Count;
		}
	}

	public NoticeInfo getAfterNoticeByIndex( int _index )
	{
		if( !_m_bInitBeforeNotice )
		{
			analysisGameBeforeNotice();
		}
		


		if( _index < 0 || _index >= _m_niAfterNotice.Count)
		{
			return null;
		}


		return _m_niAfterNotice[_index];

	}


	void analysisGameBeforeNotice()
	{
		// The flag is set first, so the parse runs at most once, even when the message is empty or
		// has no entries.
		_m_bInitBeforeNotice = true;

		string stringData = WCGSingleton<WCGGameBeforeNoticeMgr>.instance.gameBeforeNoticeMsg;

		if( string.IsNullOrEmpty(stringData) )
		{
			return;
		}

		JsonData NoticeJsonList = JsonMapper.ToObject( stringData );

		JsonData NoticeData = null;

		if( NoticeJsonList.Count > 0 )
		{
			NoticeData = NoticeJsonList[0];
		}


		if( NoticeData == null )
		{
			Debug.Log ("暂时没有游戏前公告数据");
			return;
		}



		_m_niBeforeNotice = new NoticeInfo();

		_m_niBeforeNotice.SetData( NoticeData );


	}


	void analysisGameAfterNotice()
	{
		_m_bInitAfterNotice = true;
	}
}	
