/*
 * Deploys one of a team's heroes at a free map point found around a requested point. Do returns
 * without effect when the team, the hero's info or a free point suited to the hero's movement type
 * is missing. Otherwise heroDeploy receives both the found point and the requested point.
 * Serialization is group id, x, z and hero id, 20 bytes, read back in the same order.
 */
using System;
using UnityEngine;
using ALBasicProtocolPack;

public class PutHeroCommand : _ABasicCommand
{
	private Int32 _m_iGroupId;
	private DLMapPos _m_sPos;
	private Int64 _m_lActorId;


	public PutHeroCommand(Int64 _startTimeMS, Int32 _groupId, DLMapPos _pos, Int64 _actor)
		: base(_startTimeMS)
	{
		this._m_iGroupId = _groupId;
		this._m_sPos = _pos;
		this._m_lActorId = _actor;
	}

	public PutHeroCommand(Int64 _startTimeMS, byte[] _buff)
		: base(_startTimeMS)
	{
		ALProtocolBuf _tmpBuf = new ALProtocolBuf(_buff);
		this._m_iGroupId = _tmpBuf.getInt();
        _m_sPos = new DLMapPos(_tmpBuf.getInt(), _tmpBuf.getInt());
		this._m_lActorId = _tmpBuf.getLong();
	}

	public override EWCGCommandType CommandType
	{
		get
		{
			return EWCGCommandType.PUT_HERO;
		}
	}


    public override void Do(WCGBattleMgr _mgr, Int64 _timeLineMS)
	{
		WCGBattleTeam _tmpTeam = _mgr.GetTeam(_m_iGroupId);
        if (_tmpTeam == null)
        {
            return;
        }
        WCGActorHeroMgr.WCGActorHeroInfo _tmpActor = _tmpTeam.heroMgr.getActorHeroInfo(_m_lActorId);
        if (_tmpActor == null)
        {
            return;
        }
        // 瞬移, 不直接击杀角色, 向加载流程中投递一条"部署"流程点
        DLMapPos tmpPos = WCGSingleton<WCGBattleMapExpandFieldDealer>.instance.tryGetSingleExpandEmptyPoint(_mgr.Map, _m_sPos.x, _m_sPos.z, _tmpActor.actorRef.move_type, _m_iGroupId);
        // With no free point the command ends silently, before anything has been changed.
        if (object.ReferenceEquals(null, tmpPos))
        {
            return;
        }
        _tmpTeam.heroMgr.heroDeploy(_timeLineMS, _tmpActor, tmpPos, _m_sPos);
	}

	public override byte[] toByteBuff()
	{
		ALProtocolBuf _tmpBuf = ALProtocolBuf.allocate( 20 );
		_tmpBuf.putInt( _m_iGroupId );
		_tmpBuf.putInt( _m_sPos.x );
		_tmpBuf.putInt( _m_sPos.z );
		_tmpBuf.putLong( _m_lActorId );
		return _tmpBuf.getBuf();
	}
}
