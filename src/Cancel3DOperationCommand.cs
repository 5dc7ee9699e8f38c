/*
 * Cancels an actor's current operation and refunds its cancel resources. The byte constructor
 * reads the sid, then the operation id, mirroring toByteBuff.
 */
using UnityEngine;

public class Cancel3DOperationCommand : _ABasicCommand {
	private long _m_lActorSid;
	private int _m_iOperationId;
	
	public Cancel3DOperationCommand( long _startTimeMS, long _actorSid, int _operationId ) : base( _startTimeMS ) {
		_m_lActorSid = _actorSid;
		_m_iOperationId = _operationId;
	}
	
	public Cancel3DOperationCommand( long _startTimeMS, byte[] _buff ) : base( _startTimeMS ) {
		ALBasicProtocolPack.ALProtocolBuf buf = new ALBasicProtocolPack.ALProtocolBuf( _buff );
		_m_lActorSid = buf.getLong();
		_m_iOperationId = buf.getInt();
	}
	
	public override EWCGCommandType CommandType { get{ return EWCGCommandType.CANCEL_OP; } }
	public override void Do ( WCGBattleMgr _mgr , long _timeLineMS ) {
		WCGActorLogic actor = _mgr.GetActor( _m_lActorSid );
		// A missing or dead actor makes the command do nothing.
		if ( actor == null || actor.IsDeath() ) {
			return;
		}
		
		WCGActorOperation operation = actor.ActorLevel.GetOperation( _m_iOperationId );
		if ( operation == null ) {
			if ( WCGSingleton<WCGGame>.instance.mainCamera.wcgGameSetting.showDebug ) {
				Debug.LogError( "操作id不存在:" + _m_iOperationId );
			}
			return;
		}
		
		// Reference comparison: the cancel applies only while this operation is still the one in
		// progress, so a stale command changes nothing.
		if ( (object)actor.OperationInfo.CurOperation != (object)operation ) {
			return;
		}
		
		// The refund from cancel_return_list happens before cancelOperation, at the same timeline
		// moment.
		actor.BelongTeam.ResourceMgr.AddResources( operation.cancel_return_list , actor.ActorView , _timeLineMS );
		actor.cancelOperation( _timeLineMS );
	}
	
	public override byte[] toByteBuff () {
		// Twelve bytes: an 8-byte sid, then a 4-byte operation id.
		ALBasicProtocolPack.ALProtocolBuf buf = ALBasicProtocolPack.ALProtocolBuf.allocate( 12 );
		buf.putLong( _m_lActorSid );
		buf.putInt( _m_iOperationId );
		return buf.getBuf();
	}
}
