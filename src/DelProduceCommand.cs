/*
 * Takes back queued units of a produced card. Do refunds produce_cost for the command's count to
 * the team, then removes that many units from the card manager. It uses the same 16-byte int,
 * long, int layout as AddProduceCommand.
 */
using System;
using UnityEngine;

using ALBasicProtocolPack;

public class DelProduceCommand : _ABasicCommand
{
    private Int32 _m_iGroupId;
    private long _m_lActorId;
	private int _m_num;

	public DelProduceCommand(long _startTimeMS, Int32 _groupId, long _actor, int _num) : base(_startTimeMS)
	{
		this._m_iGroupId = _groupId;
		this._m_lActorId = _actor;
		this._m_num = _num;
	}

    public DelProduceCommand(long _startTimeMS, byte[] _buff) : base(_startTimeMS)
    {
        ALProtocolBuf in_buf = new ALProtocolBuf(_buff);
        this._m_iGroupId = in_buf.getInt();
        this._m_lActorId = in_buf.getLong();
        this._m_num = in_buf.getInt();
    }

    public override EWCGCommandType CommandType
    {
        get
        {
            return EWCGCommandType.DEL_PRODUCE;
        }
    }

    public override void Do(WCGBattleMgr _mgr, long _timeLineMS)
	{
		WCGBattleTeam team = _mgr.GetTeam(this._m_iGroupId);
		WCGActorCardMgr.CardProduce cardProduce = team.CardMgr.GetProduce(this._m_lActorId);
        // Unlike the add command, there is no resource check here. The refund takes the same
        // produce_cost and count form that AddProduceCommand charges.
        team.ResourceMgr.AddResources(cardProduce.ActorLevel.produce_cost, this._m_num, _timeLineMS);
        if (WCGSingleton<WCGGame>.instance.mainCamera.wcgGameSetting.showDebug)
            StringLog.AddLog(_timeLineMS, string.Format("减少生产单位 单位id:{0}  减少数量:{1}", this._m_lActorId, this._m_num));

		team.CardMgr.RemoveProduce (this._m_lActorId, this._m_num);
	}

    public override byte[] toByteBuff()
    {
        // 4 + 8 + 4 = 16 bytes: group id, actor id, count.
        ALProtocolBuf out_buf = ALProtocolBuf.allocate(4 + 8 + 4);
        out_buf.putInt(this._m_iGroupId);
        out_buf.putLong(this._m_lActorId);
        out_buf.putInt(this._m_num);
        return out_buf.getBuf();
    }
}
