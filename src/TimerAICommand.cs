/*
 * A command that fires an AI timer on one actor. Do finds the actor by sid and, unless it is dead,
 * asks its AI to trigger the timer with the stored id at the timeline time. The byte form is two
 * longs, sid then timer id, for 16 bytes.
 */
using UnityEngine;

public class TimerAICommand : _ABasicCommand
{
    long _m_lActorSid;
    long _m_lTimerId;

    /// <summary>
    /// This constructor takes the start time last, unlike the byte constructor below, which takes
    /// it first.
    /// </summary>
    public TimerAICommand(long _actorSid, long _timerId, long _startTimeMS) : base(_startTimeMS)
    {
        _m_lActorSid = _actorSid;
        _m_lTimerId = _timerId;
    }
    public TimerAICommand(long _startTimeMS,byte[] _buff) : base(_startTimeMS)
    {
        ALBasicProtocolPack.ALProtocolBuf buff = new ALBasicProtocolPack.ALProtocolBuf(_buff);
        _m_lActorSid = buff.getLong();
        _m_lTimerId = buff.getLong();
    }

    public override EWCGCommandType CommandType
    {
        get { return EWCGCommandType.TIMER_AI; }
    }

    public override void Do(WCGBattleMgr _mgr,long _timeLineMS)
    {
        WCGActorLogic actor = _mgr.GetActor(_m_lActorSid);
        // A dead actor's timer is dropped instead of triggered.
        if (actor.IsDeath())
            return;

        actor.AI.triggerTimer(_m_lTimerId,_timeLineMS);
    }

    public override byte[] toByteBuff()
    {
        ALBasicProtocolPack.ALProtocolBuf buff = ALBasicProtocolPack.ALProtocolBuf.allocate(16);
        buff.putLong(_m_lActorSid);
        buff.putLong(_m_lTimerId);
        return buff.getBuf();
    }
}
