/*
 * Builds the prerequisite building of a team's card at a map point and charges the card's
 * production cost. Do checks, in order, that the card exists, that its level names a prerequisite
 * building, that the reference table has that building, and that the team can afford the cost. Any
 * failure stops with nothing created. The building is created in DEFENCE state at the
 * prerequisite's level, and the cost is removed only after creation.
 */
using System;
using UnityEngine;
using ALBasicProtocolPack;

public class PutBuildingCommand : _ABasicCommand
{
    private Int32 _m_iGroupId;
    private DLMapPos _m_sPos;
    private Int64 _m_lBuildingId;


    public PutBuildingCommand(Int64 _startTimeMS, Int32 _groupId, DLMapPos _pos, Int64 _buildingActor)
        : base(_startTimeMS)
    {
        this._m_iGroupId = _groupId;
        this._m_sPos = _pos;
        this._m_lBuildingId = _buildingActor;
    }

    public PutBuildingCommand(Int64 _startTimeMS, byte[] _buff)
        : base(_startTimeMS)
    {
        ALProtocolBuf _tmpBuf = new ALProtocolBuf(_buff);
        _m_iGroupId = _tmpBuf.getInt();
        _m_sPos = new DLMapPos(_tmpBuf.getInt(), _tmpBuf.getInt());
        _m_lBuildingId = _tmpBuf.getLong();
    }

    public override EWCGCommandType CommandType
    {
        get
        {
            return EWCGCommandType.PUT_BUILDING;
        }
    }


    public override void Do(WCGBattleMgr _mgr, Int64 _timeLineMS)
    {
        WCGBattleTeam _tmpTeam = _mgr.GetTeam(_m_iGroupId);
        WCGActorCardMgr.CardProduce _tmpP = _tmpTeam.CardMgr.GetProduce(this._m_lBuildingId);
        if (_tmpP == null)
        {
            Debug.LogError("building card err: " + _m_lBuildingId);
            return;
        }
        if (_tmpP.ActorLevel.premise_building == null)
        {
            Debug.LogError("actor premise_building is null! actor id: " + _tmpP.ActorLevel.id);
            return;
        }

        // The created actor is the prerequisite building's reference, not the actor the card
        // itself produces.
        WCGActorRefObj ref_actor = WCGSingleton<WCGRefCoreMgr>.instance.actorMap.getRef(_tmpP.ActorLevel.premise_building.Id);
        if (ref_actor == null)
        {
            Debug.LogError("get building premise actor ref err actor: " + _tmpP.ActorLevel.id);
            return;
        }
        if (!_tmpTeam.ResourceMgr.Enough(_tmpP.ActorLevel.produce_cost))
        {
            // The resource shortfall is logged only with the debug setting on; the other failures
            // always log.
            if (WCGSingleton<WCGGame>.instance.mainCamera.wcgGameSetting.showDebug)
            {
                UnityEngine.Debug.LogError("No Enough Resouce for pre building with actor: " + _tmpP.ActorData.id);
            }
            return;
        }

        // 瞬移到目标点
        _mgr.CreateActor(_m_sPos, _tmpTeam, ref_actor, _tmpP.ActorLevel.premise_building.level, null, null, EWCGActorOpState.DEFENCE, _timeLineMS);
        _tmpTeam.ResourceMgr.RemoveResources(_tmpP.ActorLevel.produce_cost, _m_sPos, _tmpP.ActorData, _timeLineMS);
    }

    public override byte[] toByteBuff()
    {
        // 20 bytes: group id, x and z as 4-byte ints, then the card id as an 8-byte long.
        ALProtocolBuf _tmpBuf = ALProtocolBuf.allocate(20);
        _tmpBuf.putInt(_m_iGroupId);
        _tmpBuf.putInt(_m_sPos.x);
        _tmpBuf.putInt(_m_sPos.z);
        _tmpBuf.putLong(_m_lBuildingId);
        return _tmpBuf.getBuf();
    }
}
