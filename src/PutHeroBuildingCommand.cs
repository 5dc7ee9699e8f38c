/*
 * Places the building that a hero requires for a team and charges its cost. Do stops silently when
 * the team has no info for the hero or cannot unlock a hero, and logs when the hero has no
 * required building level. Otherwise it creates the required building in DEFENCE state and removes
 * the building level's production cost, passing the hero's reference to RemoveResources.
 */
using System;
using UnityEngine;
using ALBasicProtocolPack;

/// <summary>
/// 部署英雄建筑
/// </summary>
public class PutHeroBuildingCommand : _ABasicCommand
{
	private Int32 _m_iGroupId;
	private DLMapPos _m_sPos;
	private Int64 _m_lHeroId;


	public PutHeroBuildingCommand(Int64 _startTimeMS, Int32 _groupId, DLMapPos _pos, Int64 _actor)
		: base(_startTimeMS)
	{
		this._m_iGroupId = _groupId;
		this._m_sPos = _pos;
		this._m_lHeroId = _actor;
	}

	public PutHeroBuildingCommand(Int64 _startTimeMS, byte[] _buff)
		: base(_startTimeMS)
	{
		ALProtocolBuf _tmpBuf = new ALProtocolBuf(_buff);
		this._m_iGroupId = _tmpBuf.getInt();
		_m_sPos = new DLMapPos(_tmpBuf.getInt(), _tmpBuf.getInt());
		this._m_lHeroId = _tmpBuf.getLong();
	}

	public override EWCGCommandType CommandType
	{
		get
		{
			return EWCGCommandType.PUT_HERO_BUILDING;
		}
	}


	public override void Do(WCGBattleMgr _mgr, Int64 _timeLineMS)
	{
		WCGBattleTeam _tmpTeam = _mgr.GetTeam(_m_iGroupId);
		// The hero info is read before the unlock check.
		WCGActorHeroMgr.WCGActorHeroInfo _tmpInfo = _tmpTeam.heroMgr.getActorHeroInfo(_m_lHeroId);
		if ( _tmpInfo == null )
		{
			return;
		}
		if ( !_tmpTeam.CanUnlockHero() )
		{
			return;
		}
		if ( _tmpInfo.conditionPrimeBuildingLevel == null )
		{
			Debug.LogError( "get condition actor put building level ref err hero: " + _tmpInfo.actorLevel.id );
			return;
		}
		// 瞬移到目标点
		_mgr.CreateActor( _m_sPos, _tmpTeam, _tmpInfo.conditionPrimeBuildingRef, _tmpInfo.conditionBuildingLevel.premise_building.level, null, null, EWCGActorOpState.DEFENCE, _timeLineMS );
		// The cost is taken after creation, from conditionBuildingLevel, the same level whose
		// premise_building gives the new building's level.
		_tmpTeam.ResourceMgr.RemoveResources( _tmpInfo.conditionBuildingLevel.produce_cost, _m_sPos, _tmpInfo.actorRef, _timeLineMS );
	}

	public override byte[] toByteBuff()
	{
		// 20 bytes: three 4-byte ints, then the 8-byte hero id.
		ALProtocolBuf _tmpBuf = ALProtocolBuf.allocate( 20 );
		_tmpBuf.putInt( _m_iGroupId );
		_tmpBuf.putInt( _m_sPos.x );
		_tmpBuf.putInt( _m_sPos.z );
		_tmpBuf.putLong( _m_lHeroId );
		return _tmpBuf.getBuf();
	}
}
