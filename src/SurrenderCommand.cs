/*
 * A command by which a team starts to surrender. Do finds the team by id and, if it exists, asks
 * the team's camp info to begin the surrender, passing the team itself and the timeline time; an
 * unknown id does nothing. It packs into a single 4-byte int team id.
 */
using UnityEngine;

public class SurrenderCommand : _ABasicCommand
{
    int _m_iTeamId;

    public SurrenderCommand(long _startTimeMS,int _teamId) : base(_startTimeMS)
    {
        _m_iTeamId = _teamId;
    }

    public SurrenderCommand(long _startTimeMS,byte[] _buff) : base(_startTimeMS)
    {
        ALBasicProtocolPack.ALProtocolBuf buff = new ALBasicProtocolPack.ALProtocolBuf(_buff);
        _m_iTeamId = buff.getInt();
    }

    public override EWCGCommandType CommandType
    {
        get { return EWCGCommandType.SURRENDER_OP; }
    }

    public override void Do(WCGBattleMgr _mgr,long _timeLineMS)
    {
        WCGBattleTeam team = _mgr.GetTeam(_m_iTeamId);
        if (team == null)
            return;
        team.campInfo.startSurrender(team,_timeLineMS);
    }

    public override byte[] toByteBuff()
    {
        ALBasicProtocolPack.ALProtocolBuf buff = ALBasicProtocolPack.ALProtocolBuf.allocate(4);
        buff.putInt(_m_iTeamId);

        return buff.getBuf();
    }
}
