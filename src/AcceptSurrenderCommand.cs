/*
 * Carries a team's answer to a surrender proposal. One constructor takes values, the other reads
 * them back in the order toByteBuff writes them, and Do passes the answer to the team's camp.
 */
using UnityEngine;

public class AcceptSurrenderCommand : _ABasicCommand {
	private int _m_iTeamId;
	private bool _m_bIsAccept;
	
	public AcceptSurrenderCommand( long _startTimeMS, int _teamId, bool _accept ):base( _startTimeMS ) {
		_m_iTeamId = _teamId;
		_m_bIsAccept = _accept;
	}
	
	public AcceptSurrenderCommand( long _startTimeMS, byte[] _buff ) : base( _startTimeMS ) {
		ALBasicProtocolPack.ALProtocolBuf buf = new ALBasicProtocolPack.ALProtocolBuf( _buff );
		_m_iTeamId = buf.getInt();
		// Any nonzero byte reads as acceptance, while toByteBuff writes only 1 or 0.
		_m_bIsAccept = buf.get() == 0 ? false : true;
	}	
	
	public override EWCGCommandType CommandType { get{ return EWCGCommandType.ACCEPTSURRENDER_OP; } }
	public override void Do ( WCGBattleMgr _mgr , long _timeLineMS ) {
		WCGBattleTeam team = _mgr.GetTeam( _m_iTeamId );
		if ( team == null ) {
			return;
		}
		if ( _m_bIsAccept ) {
			team.campInfo.acceptSurrender( team , _timeLineMS );
		} else {
			team.campInfo.disacceptSurrender( team , _timeLineMS );
		}
	}
	
	public override byte[] toByteBuff () {
		// Five bytes: a 4-byte team id, then one flag byte.
		ALBasicProtocolPack.ALProtocolBuf buf = ALBasicProtocolPack.ALProtocolBuf.allocate( 5 );
		buf.putInt( _m_iTeamId );
		buf.put( _m_bIsAccept ? (byte)1 : (byte)0 ); 
		return buf.getBuf();
	}
}
