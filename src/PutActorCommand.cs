/*
 * Places a number of a team's ready units from one card near a requested map point. Do takes the
 * units out of the card's stock and looks for free points around the request that suit the card's
 * movement type. It then deploys each unit to one of those points. If there is not a point for
 * every unit, the units go back to the stock and nothing is placed. A successful placement is
 * reported to the team's task manager. The buffer constructor reads the fields in the order
 * toByteBuff writes them.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using ALBasicProtocolPack;

public class PutActorCommand : _ABasicCommand
{
	private Int32 _m_iGroupId;
	private DLMapPos _m_sPos;
	private Int64 _m_lActorId;
    private Int32 _m_iCount;


	public PutActorCommand(Int64 _startTimeMS, Int32 _groupId, DLMapPos _pos, Int64 _actor, Int32 _count)
		: base(_startTimeMS)
	{
		this._m_iGroupId = _groupId;
		this._m_sPos = _pos;
		this._m_lActorId = _actor;
        this._m_iCount = _count;
	}

	public PutActorCommand(Int64 _startTimeMS, byte[] _buff)
		: base(_startTimeMS)
	{
		ALProtocolBuf _tmpBuf = new ALProtocolBuf(_buff);
		_m_iGroupId = _tmpBuf.getInt();
        _m_sPos = new DLMapPos(_tmpBuf.getInt(), _tmpBuf.getInt());
		this._m_lActorId = _tmpBuf.getLong();
        _m_iCount = _tmpBuf.getInt();
	}

	public override EWCGCommandType CommandType
	{
		get
		{

			return EWCGCommandType.PUT_ACTOR;
		}
	}


    public override void Do(WCGBattleMgr _mgr, Int64 _timeLineMS)
	{
		WCGBattleTeam _tmpTeam = _mgr.GetTeam(_m_iGroupId);
        WCGActorCardMgr.CardProduce _tmpCard = _tmpTeam.CardMgr.GetProduce(this._m_lActorId);
        // RemoveHave takes the units out of the card's stock before a place is found; when no
        // place is found below, AddHave puts them back.
        List<WCGActorLogic> _tmpActorList = _tmpTeam.CardMgr.RemoveHave(this._m_lActorId, this._m_iCount);

        // A null or empty result ends the command, with a log only when the debug setting is on.
        if (_tmpActorList == null || _tmpActorList.Count <= 0)
        {
            if (WCGSingleton<WCGGame>.instance.mainCamera.wcgGameSetting.showDebug)
            {
                Debug.LogError(string.Format(
                                             "客户端单位数量为0 id:{0}  需要数量:{1}  拥有数量: {2}, 生产数量:{3} 是否是当前玩家:{4}",
                                             _m_lActorId,
                                             _m_iCount,
                                            _tmpCard.ViewHaveCount,
                                            _tmpCard.ViewProduceCount,
                                            _tmpTeam == _mgr.SelfTeam));
            }
            return;
        }

        // 瞬移, 不直接击杀角色, 向加载流程中投递一条"部署"流程点
        if (_m_iCount == 1)
        {
            // A single unit needs one free point; DeployTo gets the found point and also the
            // requested point.
            DLMapPos tmpPos = WCGSingleton<WCGBattleMapExpandFieldDealer>.instance.tryGetSingleExpandEmptyPoint(_mgr.Map, _m_sPos.x, _m_sPos.z, _tmpCard.ActorData.move_type, _m_iGroupId);
            if (object.ReferenceEquals(null, tmpPos))
            {
                _tmpCard.AddHave(_tmpActorList);
                return;
            }
            _tmpActorList[0].DeployTo(tmpPos, _m_sPos, _timeLineMS);
        }
        else
        {
            List<DLMapPos> _tmpList = new List<DLMapPos>();
            WCGSingleton<WCGBattleMapExpandFieldDealer>.instance.tryGetExpandEmptyPoint(_mgr.Map, _m_sPos.x, _m_sPos.z, _tmpCard.ActorData.move_type, _tmpActorList.Count, _tmpList, _m_iGroupId);
            // Placement is all or nothing: with a count of 3 and only 2 free points found, 2 < 3,
            // so all three units return to the stock.
            if (_tmpList.Count < _tmpActorList.Count)
            {
                if (WCGSingleton<WCGGame>.instance.mainCamera.wcgGameSetting.showDebug)
                {
                    Debug.LogError(
                        "No Enough place for actor! count: " + this._m_iCount +
                        " pos: " + _m_sPos.x + " - " + _m_sPos.z);
                }
                _tmpList.Clear();
                _tmpCard.AddHave(_tmpActorList);
                return;
            }
            // Unit k goes to point k, and each also receives the requested point.
            for (int k = 0; k < _tmpList.Count; ++k)
            {
                _tmpActorList[k].DeployTo(_tmpList[k], _m_sPos, _timeLineMS);
            }
        }
        // The dispatched count is the number of units taken from the stock, not the requested
        // count.
        _tmpTeam.BattleTaskMgr.onDispatchArmy(_m_lActorId, _tmpActorList.Count, _timeLineMS);
	}

	public override byte[] toByteBuff()
	{
		// 24 bytes: group id 4, x 4, z 4, card id 8, count 4.
		ALProtocolBuf _tmpBuf = ALProtocolBuf.allocate( 24 );
		_tmpBuf.putInt( _m_iGroupId );
        _tmpBuf.putInt(_m_sPos.x);
        _tmpBuf.putInt(_m_sPos.z);
		_tmpBuf.putLong( _m_lActorId );
        _tmpBuf.putInt(_m_iCount);
		return _tmpBuf.getBuf();
	}
}
