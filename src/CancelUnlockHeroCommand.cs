/*
 * Turns a team group id and a hero id into a 12-byte buffer and back. Do looks up the team and
 * then the hero info, and returns early when either is absent.
 */
using UnityEngine;

public class CancelUnlockHeroCommand : _ABasicCommand {
	private int _m_iGroupId;
	private long _m_lHeroId;
	
	public CancelUnlockHeroCommand( long _startTimeMS, int _groupId, long _heroId ) : base( _startTimeMS ) {
		_m_iGroupId = _groupId;
		_m_lHeroId = _heroId;
	}
	
	public CancelUnlockHeroCommand( long _startTimeMS, byte[] _buff ) : base( _startTimeMS ) {
		ALBasicProtocolPack.ALProtocolBuf buf = new ALBasicProtocolPack.ALProtocolBuf( _buff );
		// Fields are read in the order toByteBuff writes them, the int before the long.
		_m_iGroupId = buf.getInt();
		_m_lHeroId = buf.getLong();
	}
	
	public override EWCGCommandType CommandType { get{ return EWCGCommandType.CANCEL_UNLOCK; } }
	public override void Do ( WCGBattleMgr _mgr , long _timeLineMS ) {
		WCGBattleTeam team = _mgr.GetTeam( _m_iGroupId );
		if (  team == null ) {
			return;
		}
		
		WCGActorHeroMgr.WCGActorHeroInfo heroInfo = team.heroMgr.getActorHeroInfo( _m_lHeroId );
		if ( heroInfo == null ) {
			return;
		}
	}
	
	public override byte[] toByteBuff () {
		// Four bytes for the group id, then eight for the hero id.
		ALBasicProtocolPack.ALProtocolBuf buf = ALBasicProtocolPack.ALProtocolBuf.allocate( 12 );
		buf.putInt( _m_iGroupId );
		buf.putLong( _m_lHeroId );
		return buf.getBuf();
	}
}
