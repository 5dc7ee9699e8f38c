/*
 * A battle command that revives a team's hero at once. It stores a group id and a hero id and
 * serializes them as an int followed by a long. Do looks up the team and the hero info and revives
 * the hero only if the team has enough resources for the hero's relive-now cost; any missing piece
 * drops the command.
 */
using ALBasicProtocolPack;
using UnityEngine;

public class ReliveHeroNowCommand : _ABasicCommand
{
	private int _m_iGroupId;
	private long _m_lHeroId;

	public ReliveHeroNowCommand(long _startTimeMS, int _groupId, long _heroId)
		: base(_startTimeMS)
	{
		_m_iGroupId = _groupId;
		_m_lHeroId = _heroId;
	}

	/// <summary>
	/// Reads the fields in the order toByteBuff writes them: a 4-byte group id, then an 8-byte hero
	/// id, 12 bytes in all.
	/// </summary>
	public ReliveHeroNowCommand(long _startTimeMS, byte[] _buff)
		: base(_startTimeMS)
	{
		ALProtocolBuf _buf = new ALProtocolBuf(_buff);
		_m_iGroupId = _buf.getInt();
		_m_lHeroId = _buf.getLong();
	}

	public override EWCGCommandType CommandType
	{
		get
		{
			return EWCGCommandType.RELIVE_HERO_NOW;
		}
	}

	public override void Do(WCGBattleMgr _mgr, long _timeLineMS)
	{ 
		WCGBattleTeam _team = _mgr.GetTeam(_m_iGroupId);
        if (_team == null)
        {
            return;
        }
		var _info = _team.heroMgr.getActorHeroInfo(_m_lHeroId);
        if (_info == null)
        {
            return;
        }
		if (!_team.ResourceMgr.Enough(_info.ReliveNowCost))
        {
			return;
		}
		_team.heroMgr.reliveHeroNow(_info, _timeLineMS);
	}

    public override byte[] toByteBuff()
    {
        ALProtocolBuf _buf = ALProtocolBuf.allocate(4 + 8);
        _buf.putInt(_m_iGroupId);
		_buf.putLong(_m_lHeroId);
		return _buf.getBuf();
    }
}
