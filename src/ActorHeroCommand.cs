/*
 * Three commands that act on one hero of one team, each naming a group id and a hero id. Each can
 * be built from values or decoded from a 12-byte buffer holding an int group id followed by a long
 * hero id, and toByteBuff writes that same layout back. When run, Do resolves the team through the
 * battle manager and the hero info through that team's hero manager, and returns silently if
 * either lookup gives null. Relive and cancel-relive then pass the hero info and the current
 * timeline time on to the hero manager.
 */
using UnityEngine;


public class UnlockHeroCommand : _ABasicCommand
{
    int _m_iGroupId;
    long _m_lHeroId;

    /// <summary>
    /// Builds the command from values; the start time goes to the base command and the ids are only
    /// stored here until Do runs.
    /// </summary>
    public UnlockHeroCommand(long _startTimeMS, int _groupId, long _heroId)
        : base(_startTimeMS)
    {
        _m_iGroupId = _groupId;
        _m_lHeroId = _heroId;
    }

    /// <summary>
    /// Decodes the fields in the same order toByteBuff writes them; the buffer carries no tags, so
    /// changing one side without the other shifts every later field.
    /// </summary>
    public UnlockHeroCommand(long _startTimeMS, byte[] _buff) : base(_startTimeMS)
    {
        ALBasicProtocolPack.ALProtocolBuf buff = new ALBasicProtocolPack.ALProtocolBuf(_buff);
        _m_iGroupId = buff.getInt();
        _m_lHeroId = buff.getLong();
    }

    public override EWCGCommandType CommandType
    {
        get { return EWCGCommandType.UNLOCK_HERO; }
    }

    /// <summary>
    /// Stops at the first missing piece, team first and then hero, so an unknown group or hero id
    /// makes the command a no-op.
    /// </summary>
    public override void Do(WCGBattleMgr _mgr, long _timeLineMS)
    {
        WCGBattleTeam btTeam = _mgr.GetTeam(_m_iGroupId);
        if (btTeam == null)
            return;
        WCGActorHeroMgr.WCGActorHeroInfo heroInfo = btTeam.heroMgr.getActorHeroInfo(_m_lHeroId);
        if (heroInfo == null)
            return;

    }

    public override byte[] toByteBuff()
    {
        // 4 bytes for the int group id plus 8 for the long hero id gives 12.
        ALBasicProtocolPack.ALProtocolBuf buff = ALBasicProtocolPack.ALProtocolBuf.allocate(12);
        buff.putInt(_m_iGroupId);
        buff.putLong(_m_lHeroId);
        return buff.getBuf();
    }
}

public class ReliveHeroCommand : _ABasicCommand
{
    int _m_iGroupId;
    long _m_lHeroId;

    public ReliveHeroCommand(long _startTimeMS, int _groupId, long _heroId)
        : base(_startTimeMS)
    {
        _m_iGroupId = _groupId;
        _m_lHeroId = _heroId;
    }

    public ReliveHeroCommand(long _startTimeMS, byte[] _buff) : base(_startTimeMS)
    {
        ALBasicProtocolPack.ALProtocolBuf buff = new ALBasicProtocolPack.ALProtocolBuf(_buff);
        _m_iGroupId = buff.getInt();
        _m_lHeroId = buff.getLong();
    }

    public override EWCGCommandType CommandType
    {
        get { return EWCGCommandType.RELIVE_HERO; }
    }

    public override void Do(WCGBattleMgr _mgr, long _timeLineMS)
    {
        WCGBattleTeam team = _mgr.GetTeam(_m_iGroupId);
        if (team == null)
            return;
        WCGActorHeroMgr.WCGActorHeroInfo heroInfo = team.heroMgr.getActorHeroInfo(_m_lHeroId);
        if (heroInfo == null)
            return;
        // The timeline time handed to Do is passed on, not the start time given to the
        // constructor.
        team.heroMgr.heroRelive(_timeLineMS, heroInfo);
    }

    public override byte[] toByteBuff()
    {
        ALBasicProtocolPack.ALProtocolBuf buff = ALBasicProtocolPack.ALProtocolBuf.allocate(12);
        buff.putInt(_m_iGroupId);
        buff.putLong(_m_lHeroId);
        return buff.getBuf();
    }
}

public class CancelReliveHeroCommand : _ABasicCommand
{
    int _m_iGroupId;
    long _m_lHeroId;

    public CancelReliveHeroCommand(long _startTimeMS, int _groupId, long _heroId)
        : base(_startTimeMS)
    {
        _m_iGroupId = _groupId;
        _m_lHeroId = _heroId;
    }

    public CancelReliveHeroCommand(long _startTimeMS, byte[] _buff) : base(_startTimeMS)
    {
        ALBasicProtocolPack.ALProtocolBuf buff = new ALBasicProtocolPack.ALProtocolBuf(_buff);
        _m_iGroupId = buff.getInt();
        _m_lHeroId = buff.getLong();
    }

    public override EWCGCommandType CommandType
    {
        get { return EWCGCommandType.CANCEL_RELIVE; }
    }

    /// <summary>
    /// Uses the same lookups and early returns as the relive command before asking the hero manager
    /// to cancel.
    /// </summary>
    public override void Do(WCGBattleMgr _mgr, long _timeLineMS)
    {
        WCGBattleTeam team = _mgr.GetTeam(_m_iGroupId);
        if (team == null)
            return;
        WCGActorHeroMgr.WCGActorHeroInfo heroInfo = team.heroMgr.getActorHeroInfo(_m_lHeroId);
        if (heroInfo == null)
            return;
        team.heroMgr.heroCancelRelive(_timeLineMS, heroInfo);
    }

    public override byte[] toByteBuff()
    {
        ALBasicProtocolPack.ALProtocolBuf buff = ALBasicProtocolPack.ALProtocolBuf.allocate(12);
        buff.putInt(_m_iGroupId);
        buff.putLong(_m_lHeroId);
        return buff.getBuf();
    }
}
