/*
 * Replaces the actor sitting on a seat with a newly created actor. Do kills the current seat
 * actor, if there is one, then creates the given actor reference at the given level in DEFENCE
 * state through RealCreateActor. The buffer constructor resolves the seat actor by sid and the
 * actor reference by id, logging any that cannot be found.
 */
using System;
using UnityEngine;
using ALBasicProtocolPack;

public class ReplaceSeatActorCommand : _ABasicCommand
{
	private Int32 _m_iGroupId;
	private WCGActorLogic _m_alSeatActor;
	private DLMapPos _m_pPos;
	private WCGActorRefObj _m_arActorRef;
	private Int32 _m_iLevel;


	public ReplaceSeatActorCommand( Int64 _startTimeMS, Int32 _groupId, DLMapPos _pos, WCGActorLogic _seatActor,
		WCGActorRefObj _actorRef, Int32 _level )
		: base( _startTimeMS )
	{
		_m_iGroupId = _groupId;
		_m_pPos = _pos;
		_m_alSeatActor = _seatActor;
		_m_arActorRef = _actorRef;
		_m_iLevel = _level;
	}

	public ReplaceSeatActorCommand( WCGBattleMgr _battleMgr, Int64 _startTimeMS, byte[] _buff )
		: base( _startTimeMS )
	{
		ALProtocolBuf _tmpBuf = new ALProtocolBuf( _buff );
		_m_iGroupId = _tmpBuf.getInt();
		Int64 _seatActorId = _tmpBuf.getLong();
		_m_alSeatActor = _battleMgr.GetActor( _seatActorId );
		// A sid of 0 means no seat actor and is not logged; toByteBuff writes 0 when the seat
		// actor is null.
		if( _seatActorId != 0 && _m_alSeatActor == null )
		{
			Debug.LogError( "can not find Seat Actor for Sid: " + _seatActorId );
		}
		_m_pPos = new DLMapPos( _tmpBuf.getInt(), _tmpBuf.getInt() );
		Int64 _actorId = _tmpBuf.getLong();
		_m_arActorRef = WCGSingleton<WCGRefCoreMgr>.instance.actorMap.getRef( _actorId );
		if( _m_arActorRef == null )
		{
			Debug.LogError( "can not find actor ref for actorId: " + _actorId );
		}
		_m_iLevel = _tmpBuf.getInt();
	}

	public override EWCGCommandType CommandType
	{
		get
		{
			return EWCGCommandType.REPLACE_SEAT_ACTOR;
		}
	}


	public override void Do( WCGBattleMgr _mgr, Int64 _timeLineMS )
	{
		WCGBattleTeam _tmpTeam = _mgr.GetTeam( _m_iGroupId );
		// The seat actor is passed as its own killer to Die, and it dies before the new actor is
		// created.
		if( _m_alSeatActor != null )
		{
			// 座位单位死亡
			_m_alSeatActor.Die( _m_alSeatActor, _timeLineMS );
		}
		_mgr.RealCreateActor( _m_pPos, _tmpTeam, this._m_arActorRef, _m_iLevel, null, null,
			EWCGActorOpState.DEFENCE, _timeLineMS );
	}

	public override byte[] toByteBuff()
	{
		// 32 bytes: group 4, seat sid 8, x 4, z 4, actor id 8, level 4.
		ALProtocolBuf _tmpBuf = ALProtocolBuf.allocate( 32 );
		_tmpBuf.putInt( _m_iGroupId );
		_tmpBuf.putLong( _m_alSeatActor == null ? 0 : _m_alSeatActor.Sid );
		_tmpBuf.putInt( _m_pPos.x );
		_tmpBuf.putInt( _m_pPos.z );
		_tmpBuf.putLong( _m_arActorRef.id );
		_tmpBuf.putInt( _m_iLevel );

		return _tmpBuf.getBuf();
	}
}
