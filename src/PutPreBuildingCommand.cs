/*
 * Places the required prime building of a team's card and charges that building level's cost. Do
 * runs only when the card exists and has no ConditionActor, and logs when the card lacks a
 * required building level. It then creates conditionPrimeBuildingRef in DEFENCE state and removes
 * the cost, naming that building reference in RemoveResources.
 */
using System;
using UnityEngine;
using ALBasicProtocolPack;

public class PutPreBuildingCommand : _ABasicCommand
{
	private Int32 _m_iGroupId;
	private DLMapPos _m_sPos;
	private Int64 _m_lActorId;


	public PutPreBuildingCommand(Int64 _startTimeMS, Int32 _groupId, DLMapPos _pos, Int64 _actor)
		: base(_startTimeMS)
	{
		this._m_iGroupId = _groupId;
		this._m_sPos = _pos;
		this._m_lActorId = _actor;
	}

	public PutPreBuildingCommand(Int64 _startTimeMS, byte[] _buff)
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
			return EWCGCommandType.PUT_PRE_BUILDING;
		}
	}


    public override void Do(WCGBattleMgr _mgr, Int64 _timeLineMS)
	{
		WCGBattleTeam _tmpTeam = _mgr.GetTeam(_m_iGroupId);
		WCGActorCardMgr.CardProduce _tmpP = _tmpTeam.CardMgr.GetProduce(_m_lActorId);
        if (_tmpP == null)
        {
            return;
        }
        // A card that already has a ConditionActor is skipped without a log.
        if(_tmpP.ConditionActor != null)
        {
            return;
        }
        if (_tmpP.conditionPrimeBuildingLevel == null)
        {
            Debug.LogError("get condition actor put building level ref err actor: " + _tmpP.ActorLevel.id);
            return;
        }
        //瞬移 不向加载流程投递一条部署流程点
        _mgr.CreateActor(_m_sPos, _tmpTeam, _tmpP.conditionPrimeBuildingRef, _tmpP.conditionBuildingLevel.premise_building.level, null, null, EWCGActorOpState.DEFENCE, _timeLineMS);
        _tmpTeam.ResourceMgr.RemoveResources(_tmpP.conditionBuildingLevel.produce_cost, _m_sPos, _tmpP.conditionPrimeBuildingRef, _timeLineMS);
	}

	public override byte[] toByteBuff()
	{
		// 20 bytes: group id, x and z as ints, then the card id as a long, matching the buffer
		// constructor.
		ALProtocolBuf _tmpBuf = ALProtocolBuf.allocate( 20 );
		_tmpBuf.putInt( _m_iGroupId );
		_tmpBuf.putInt( _m_sPos.x );
		_tmpBuf.putInt( _m_sPos.z );
		_tmpBuf.putLong( _m_lActorId );
		return _tmpBuf.getBuf();
	}
}
