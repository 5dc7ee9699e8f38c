/*
 * A battle command that kills the actor on a seat and creates a new actor in its place, optionally
 * copying another actor's path. Held actors travel over the wire as sids, with 0 meaning none, and
 * the buffer constructor resolves them back through the battle manager. New and Delete add and
 * drop one reference on each held actor, so they must be called as a pair around the command's
 * life.
 */
using ALBasicProtocolPack;
using UnityEngine;

public class ReplaceSeatActorDupPathCommand : _ABasicCommand
{
    private int _m_iGroupId;
    private WCGActorLogic _m_alSeatActor;
    private WCGActorLogic _m_alPathActor;
    private DLMapPos _m_pPos;
    private WCGActorRefObj _m_arActorRef;
    private WCGMobObj _m_mMobRef;
    private int _m_iLevel;
    private EWCGActorOpState _m_eActorOpState;

    public ReplaceSeatActorDupPathCommand(long _startTimeMS, int _groupId, DLMapPos _pos, WCGActorLogic _seatActor,
                                          WCGActorRefObj _actorRef, int _level, WCGMobObj _mobRef, WCGActorLogic _pathActor, EWCGActorOpState _state)
                                          : base(_startTimeMS)
    {
        _m_iGroupId = _groupId;
        _m_pPos = _pos;
        _m_alSeatActor = _seatActor;
        _m_alPathActor = _pathActor;
        _m_arActorRef = _actorRef;
        _m_iLevel = _level;
        _m_mMobRef = _mobRef;
        _m_eActorOpState = _state;
    }

    /// <summary>
    /// Field order must match toByteBuff exactly. A missing actor or actor ref is logged,
    /// construction continues, and the field is left null. A sid of 0 means no actor and is not
    /// logged.
    /// </summary>
    public ReplaceSeatActorDupPathCommand(WCGBattleMgr _battleMgr, long _startTimeMS, byte[] _buff)
        : base(_startTimeMS)
    {
        ALProtocolBuf _buf = new ALProtocolBuf(_buff);
        _m_iGroupId = _buf.getInt();
        long _seatSid = _buf.getLong();
        _m_alSeatActor = _battleMgr.GetActor(_seatSid);
        if ((_seatSid != 0) && (_m_alSeatActor == null))
        {
            Debug.LogError("can not find Seat Actor for Sid: " + _seatSid);
        }
        long _pathSid = _buf.getLong();
        _m_alPathActor = _battleMgr.GetActor(_pathSid);
        if ((_pathSid != 0) && (_m_alPathActor == null))
        {
            Debug.LogError("can not find duplicate path Actor for Sid: " + _pathSid);
        }
        _m_pPos = new DLMapPos(_buf.getInt(), _buf.getInt());
        long _actorId = _buf.getLong();
        _m_arActorRef = WCGSingleton<WCGRefCoreMgr>.instance.actorMap.getRef(_actorId);
        if (_m_arActorRef == null)
        {
            Debug.LogError("can not find actor ref for actorId: " + _actorId);
        }
        _m_iLevel = _buf.getInt();
        long _mobID = _buf.getLong();
        _m_mMobRef = _battleMgr.MapRef.getMobObj(_mobID);
        _m_eActorOpState = (EWCGActorOpState)_buf.getInt();
    }

    public override EWCGCommandType CommandType
    {
        get
        {
            return EWCGCommandType.REPLACE_SEAT_ACTOR_DUP_PATH;
        }
    }

    /// <summary>
    /// The seat actor dies, naming itself as the source, before the replacement is created with the
    /// saved team, ref, level, mob and op state. The path is copied only when both the new actor
    /// and a usable path exist.
    /// </summary>
    public override void Do(WCGBattleMgr _mgr, long _timeLineMS)
    {
        var _team = _mgr.GetTeam(_m_iGroupId);

        if (_m_alSeatActor != null)
        {
            _m_alSeatActor.Die(_m_alSeatActor, _timeLineMS);
        }

        var _path = _getPath();
        var _actor = _mgr.RealCreateActor(_m_pPos, _team, _m_arActorRef, _m_iLevel, _m_mMobRef, null, _m_eActorOpState, _timeLineMS);
        if (_actor != null && _path != null)
        {
            _actor.AI.ActorPath.duplicate(_path);
        }
    }

    /// <summary>
    /// Only a NORMAL or HERO path actor that has AI yields a path. Any other type, a missing actor
    /// or missing AI gives null, and then no path is copied.
    /// </summary>
    WCGActorPath _getPath()
    {
        if (_m_alPathActor == null || (_m_alPathActor.ActorRef.actor_type != EWCGActorType.NORMAL && _m_alPathActor.ActorRef.actor_type != EWCGActorType.HERO))
            return null;

        return _m_alPathActor == null || _m_alPathActor.AI == null ? null : _m_alPathActor.AI.ActorPath;
    }
    
    public override byte[] toByteBuff()
    {
        // 52 bytes: group id 4 + seat sid 8 + path sid 8 + x 4 + z 4 + actor ref id 8 + level 4 +
        // mob refresh id 8 + op state 4.
        ALProtocolBuf _buf = ALProtocolBuf.allocate(52);
        _buf.putInt(_m_iGroupId);
        _buf.putLong(_m_alSeatActor == null ? 0 : _m_alSeatActor.Sid);
        _buf.putLong(_m_alPathActor == null ? 0 : _m_alPathActor.Sid);
        _buf.putInt(_m_pPos.x);
        _buf.putInt(_m_pPos.z);
        _buf.putLong(_m_arActorRef.id);
        _buf.putInt(_m_iLevel);
        _buf.putLong(_m_mMobRef.refresh_id);
        _buf.putInt((int)_m_eActorOpState);
        return _buf.getBuf();
    }

    public override void New()
    {
        if (_m_alSeatActor != null)
        {
            _m_alSeatActor.AddReference();
        }
        if (_m_alPathActor != null)
        {
            _m_alPathActor.AddReference();
        }
    }

    public override void Delete()
    {
        if (_m_alSeatActor != null)
        {
            _m_alSeatActor.DelReference();
        }
        if (_m_alPathActor != null)
        {
            _m_alPathActor.DelReference();
        }
    }
}
