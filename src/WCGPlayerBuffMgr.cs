/*
 * Tracks the player's timed buffs on the client. Server buff data, with durations in milliseconds,
 * becomes WCGPlayerBuffInfo entries that store the duration in seconds and the local time the
 * countdown began. retBuffList replaces the whole list, addBuff updates a tracked buff or adds it,
 * updataBuff only updates tracked ones, and checkBuffExist drops a buff it finds expired.
 */
using UnityEngine;

using System.Collections.Generic;
using Common;

public class WCGPlayerBuffInfo
{
	long _m_iBuffID;
	float _m_iLeftTimeMs;
	float _m_iStartCountDownTime;
	long  _m_iBuffLayer;
	
	public WCGPlayerBuffInfo( long _buffID, long _startTime, long _leftTime, int _buffLayer )
	{
		_m_iBuffID = _buffID;
		// Divides by 1000, so the stored value is in seconds despite the name: 5000 ms becomes
		// 5.0.
		_m_iLeftTimeMs = _leftTime/1000.0f;
		_m_iStartCountDownTime = Time.realtimeSinceStartup;
		_m_iBuffLayer = _buffLayer;
	}
	
	public long BuffID
	{ get { return _m_iBuffID; }}
	
	public float LeftTimeMs
	{ get { return _m_iLeftTimeMs; }}
	
	public long BuffLayer
	{ get { return _m_iBuffLayer; }}
	
	public float curLeftTime
	{ get { return (Time.realtimeSinceStartup - _m_iStartCountDownTime - _m_iLeftTimeMs); }}
	
	public void updataBuffInfo( long _startTime, long _leftTime, long _layer )
	{
		// Milliseconds from the server, as in the constructor; the time left counts from now.
		_m_iLeftTimeMs = _leftTime/1000.0f;
		_m_iStartCountDownTime = Time.realtimeSinceStartup;

		_m_iBuffLayer = _layer;
	}
	
	public bool checkBuffExist()
	{
		// Active while elapsed real time is under the duration: 5 seconds started at 10 lasts
		// until just before 15.
		return Time.realtimeSinceStartup - _m_iStartCountDownTime < _m_iLeftTimeMs;
	}
}

public class WCGPlayerBuffMgr : WCGSingleton<WCGPlayerBuffMgr>
{
	List<WCGPlayerBuffInfo>      _m_lPlayerBuffInfoList;

	public WCGPlayerBuffMgr() : base()
	{
		_m_lPlayerBuffInfoList   = new List<WCGPlayerBuffInfo>();
	}

	public void reset()
	{
		_m_lPlayerBuffInfoList.Clear();
	}

	/// <summary>
	/// Only the first entry with the id is checked; an expired one is removed and the method
	/// returns at once, so the loop never continues over the changed list.
	/// </summary>
	public bool checkBuffExist( long _buffID )
	{
		if( _m_lPlayerBuffInfoList == null )
		{
			return false;
		}
		WCGPlayerBuffInfo info;
		for( int index = 0; index < _m_lPlayerBuffInfoList.Count; index++ )
		{
			info = _m_lPlayerBuffInfoList[index];
			
			if( info == null )
			{
				continue;
			}
			if( info.BuffID == _buffID )
			{
				if( !info.checkBuffExist() )
				{
					_m_lPlayerBuffInfoList.Remove( info );
					return false;
				}
				else
				{
					return true;
				}
			}
		}
		return false;
	}
	
	/// <summary>
	/// Returns the first entry with the id whether or not it has expired.
	/// </summary>
	public WCGPlayerBuffInfo getPlayerBuff( long _buffID )
	{
		WCGPlayerBuffInfo info;
		for( int index = 0; index < _m_lPlayerBuffInfoList.Count; index++ )
		{
			info = _m_lPlayerBuffInfoList[index];
			
			if( info == null )
			{
				continue;
			}
			if( info.BuffID == _buffID )
			{
				return info;
			}
		}
		return null;
	}

	public void retBuffList( List<ZALSALIO_BuffInfo> _buffs )
	{
		if( _m_lPlayerBuffInfoList == null || _buffs == null )
		{
			return;
		}

		// The server list replaces all local buffs; null entries are skipped.
		_m_lPlayerBuffInfoList.Clear();
		ZALSALIO_BuffInfo info;
		for( int index = 0; index < _buffs.Count; index++ )
		{
			info = _buffs[index];

			if( info == null )
			{
				continue;
			}
			_m_lPlayerBuffInfoList.Add( new WCGPlayerBuffInfo( info.getBuffId(), info.getAddTimeMs(), info.getLeftTimeMs(), info.getLayer() ) );
		}
	}

	public void removeBuff( long _buffID )
	{
		if( _m_lPlayerBuffInfoList == null )
		{
			return;
		}

		WCGPlayerBuffInfo info;
		for( int index = 0; index < _m_lPlayerBuffInfoList.Count; index++ )
		{
			info = _m_lPlayerBuffInfoList[index];

			if( info == null )
			{
				continue;
			}
			if( info.BuffID == _buffID )
			{
				_m_lPlayerBuffInfoList.Remove( info );
				return;
			}
		}
	}

	public void addBuff( ZALSALIO_BuffInfo _buffInfo )
	{
		if( _m_lPlayerBuffInfoList == null || _buffInfo == null )
		{
			return;
		}

		// A tracked id restarts its countdown from now with the new duration and layer instead of
		// gaining a second entry.
		WCGPlayerBuffInfo info = getPlayerBuff( _buffInfo.getBuffId() );

		if( info != null )
		{
			info.updataBuffInfo( _buffInfo.getAddTimeMs(), _buffInfo.getLeftTimeMs(), _buffInfo.getLayer() );
		}
		else
		{
			_m_lPlayerBuffInfoList.Add( new WCGPlayerBuffInfo( _buffInfo.getBuffId(), _buffInfo.getAddTimeMs(), _buffInfo.getLeftTimeMs(), _buffInfo.getLayer() ) );
		}
	}

	public void updataBuff( ZALSALIO_BuffInfo _buffInfo )
	{
		if( _m_lPlayerBuffInfoList == null || _buffInfo == null )
		{
			return;
		}
		
		WCGPlayerBuffInfo info;
		for( int index = 0; index < _m_lPlayerBuffInfoList.Count; index++ )
		{
			info = _m_lPlayerBuffInfoList[index];
			
			if( info == null )
			{
				continue;
			}
			// Unknown ids are ignored here; addBuff is the one that inserts.
			if( info.BuffID == _buffInfo.getBuffId() )
			{
				info.updataBuffInfo( _buffInfo.getAddTimeMs(), _buffInfo.getLeftTimeMs(), _buffInfo.getLayer() );
				return;
			}
		}
	}
}
