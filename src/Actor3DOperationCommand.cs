/*
 * Carries an actor id and an operation id as a command applied at a timeline point. It can be
 * built from values or from a 12-byte buffer, and toByteBuff writes the same long-then-int order
 * that the buffer constructor reads. Do looks up the actor and stops if the actor is missing, dead
 * or already operating. It also stops if the operation id is unknown at the actor's level or the
 * team cannot pay. Only after all of these checks does it deduct the cost and start the operation.
 */
using System;
using UnityEngine;

using ALBasicProtocolPack;

/**
 * 演员3D操作命令
 */
public class Actor3DOperationCommand : _ABasicCommand
{
    private long _m_lActorSid;
    private Int32 _m_iOperationId;

    public Actor3DOperationCommand(long _startTimeMS, long _actorSid, Int32 _operationId) : base(_startTimeMS)
    {
        this._m_lActorSid = _actorSid;
        this._m_iOperationId = _operationId;
    }

    public Actor3DOperationCommand(long _startTimeMS, byte[] _buff) : base(_startTimeMS)
    {
        ALProtocolBuf in_buff = new ALProtocolBuf(_buff);
        // The long is read before the int, matching toByteBuff; reading them in the other order
        // would misread both fields.
        _m_lActorSid = in_buff.getLong();
        _m_iOperationId = in_buff.getInt();
    }

    public override EWCGCommandType CommandType
    {
        get
        {
            return EWCGCommandType.ACTOR_OP;
        }
    }

    public override void Do(WCGBattleMgr _mgr, long _timeLineMS)
    {
        WCGActorLogic actor = _mgr.GetActor(this._m_lActorSid);
        if (actor == null || actor.IsDeath())
            return;
        if (actor.OperationInfo.isOpIng)
            return;
        WCGActorOperation operation = actor.ActorLevel.GetOperation(this._m_iOperationId);
        if (operation == null)
        {
            if (WCGSingleton<WCGGame>.instance.mainCamera.wcgGameSetting.showDebug)
                Debug.LogError("操作id不存在:" + this._m_iOperationId + " actorid: " + actor.ActorRef.id);
            return;
        }
        if (!actor.BelongTeam.ResourceMgr.Enough(operation.cost_condition_list))
        {
            if (WCGSingleton<WCGGame>.instance.mainCamera.wcgGameSetting.showDebug)	
                Debug.LogError("Resource is not enough for 3D operation for actor: " + actor.Sid + " actorId: " + actor.ActorRef.id + " op: " + this._m_iOperationId);
			return;
		}

		// The cost is removed only after every check has passed and just before IntoOperation, so
		// a rejected command never changes the team's resources.
		actor.BelongTeam.ResourceMgr.RemoveResources (operation.cost_condition_list, actor.ActorView, _timeLineMS);
        actor.IntoOperation(operation, _timeLineMS);
    }

    public override byte[] toByteBuff()
    {
        // 8 bytes hold the long actor id and 4 hold the int operation id.
        ALProtocolBuf out_buff = ALProtocolBuf.allocate(8 + 4);
        out_buff.putLong(_m_lActorSid);
        out_buff.putInt(_m_iOperationId);
        return out_buff.getBuf();
    }
}
