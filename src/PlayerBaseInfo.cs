/*
 * Holds a player's id, name, current head icon and a table of numeric parameters keyed by
 * EWCGPlayerParam; subclasses fill the table by overriding setPlayerParam, which does nothing
 * here.
 */
using UnityEngine;
using System.Collections.Generic;
using Common;

public class PlayerBaseInfo
{
	protected long                   _m_lUid;
	protected string                 _m_sPlayerName;
	protected WCGPlayerIconRefObj    _m_tCurHead;
	protected Dictionary<int, long>  _m_dPlayerParam;
	// cache
	protected long                   _m_lResult;

	public PlayerBaseInfo()
	{
		_m_dPlayerParam = new Dictionary<int, long>();
	}

	public long UID
	{ get { return _m_lUid; }}

	public string PlayerName
	{ get { return _m_sPlayerName; }}

	public WCGGTextureIndex CurIcon
	{ get { return _m_tCurHead == null ? null : _m_tCurHead.texIcon; }}

	public long this[EWCGPlayerParam _type]
	{
		get {
			if( _m_dPlayerParam == null )
			{
				return 0;
			}
			// TryGetValue writes 0 into the cache field on a miss, so a parameter that is absent
			// reads as 0.
			_m_dPlayerParam.TryGetValue( (int)_type, out _m_lResult );
			return _m_lResult;
		}
	}

	public virtual void setPlayerParam( List<ZALSALIO_PlayerParam> currencyList )
	{ }
}
