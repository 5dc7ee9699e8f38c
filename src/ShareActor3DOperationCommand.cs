/*
 * Two commands that let a team take over a shared actor for a 3D operation and hand it back.
 * Starting requires a live actor, an existing team, an actor that currently belongs to the camp's
 * share team and is not mid-operation, a known operation id and enough resources; it then moves
 * the actor into the operating team, charges the cost and starts the operation. Cancelling refunds
 * the operation's return list to the team holding the actor, ends the share operation and moves
 * the actor back to the share team. Both sides look the operation up by id on the actor's level.
 */
using UnityEngine;


public class ShareActor3DOperationCommand : _ABasicCommand
{
    long _m_lActorSid;
    int _m_iOperationId;
    int _m_iOpTeamGroupId;

    public ShareActor3DOperationCommand(long _startTimeMS,long _actorSid, int _operationId, int _TeamGroupID)
        : base(_startTimeMS)
    {
        _m_lActorSid = _actorSid;
        _m_iOperationId = _operationId;
        _m_iOpTeamGroupId = _TeamGroupID;
    }

    public ShareActor3DOperationCommand(long _startTimeMS,byte[] _buff) : base(_startTimeMS)
    {
        ALBasicProtocolPack.ALProtocolBuf buff = new ALBasicProtocolPack.ALProtocolBuf(_buff);
        _m_lActorSid = buff.getLong();
        _m_iOperationId = buff.getInt();
        _m_iOpTeamGroupId = buff.getInt();
    }

    public override EWCGCommandType CommandType
    {
        get { return EWCGCommandType.SHARE_ACTOR_OP; }
    }

    public override void Do(WCGBattleMgr _mgr,long _timeLineMS)
    {
        WCGActorLogic actor = _mgr.GetActor(_m_lActorSid);
        if (actor == null || actor.IsDeath())
            return;

        WCGBattleTeam btTeam= _mgr.GetTeam(_m_iOpTeamGroupId);
        if (btTeam == null)
            return;

        //检测英雄是否属于该team
        if (actor.BelongTeam != btTeam.campInfo.ShareTeam)
            return;

        //检测英雄是否正在进行其他操作
        if (actor.OperationInfo.isOpIng)
            return;
        // A missing operation id is logged only when the game setting's debug display is on, and
        // the command stops either way.
        WCGActorOperation op = actor.ActorLevel.GetOperation(_m_iOperationId);
        if (op == null)
        {
            if (WCGSingleton<WCGGame>.instance.mainCamera.wcgGameSetting.showDebug)
                Debug.LogError("操作id不存在:" + _m_iOperationId);
            return;
        }
        // RemoveResources runs only after this check, so when any condition in the cost list is
        // short nothing is taken.
        if (!btTeam.ResourceMgr.Enough(op.cost_condition_list))
        {
            if (WCGSingleton<WCGGame>.instance.mainCamera.wcgGameSetting.showDebug)
                Debug.LogError("Resource is not enough for 3D operation for actor: " + actor.Sid + " actorId: " + actor.ActorRef.id + " op: " + _m_iOperationId);
            return;
        }
        // Only after every check has passed is the actor switched to the operating team, the cost
        // charged and the operation started.
        _mgr.switchActorTeam(actor, btTeam, _timeLineMS);
        btTeam.ResourceMgr.RemoveResources(op.cost_condition_list, actor.ActorView,_timeLineMS);

        actor.IntoShareOperation(op,_timeLineMS);
    }

    public override byte[] toByteBuff()
    {
        // An 8-byte sid plus two 4-byte ints gives 16.
        ALBasicProtocolPack.ALProtocolBuf buff = ALBasicProtocolPack.ALProtocolBuf.allocate(16);
        buff.putLong(_m_lActorSid);
        buff.putInt(_m_iOperationId);
        buff.putInt(_m_iOpTeamGroupId);
        return buff.getBuf();
    }
}

public class CancelShare3DOperationCommand : _ABasicCommand
{
    long _m_lActorSid;
    int _m_iOperationId;
    public CancelShare3DOperationCommand(long _startTimeMS,long _actorSid, int _operationId)
        : base(_startTimeMS   )
    {
        _m_lActorSid = _actorSid;
        _m_iOperationId = _operationId;
    }
    public CancelShare3DOperationCommand(long _startTimeMS,byte[] _buff) : base(_startTimeMS)
    {
        ALBasicProtocolPack.ALProtocolBuf buff = new ALBasicProtocolPack.ALProtocolBuf(_buff);
        _m_lActorSid = buff.getLong();
        _m_iOperationId = buff.getInt();
    }
    public override EWCGCommandType CommandType
    {
        get { return EWCGCommandType.CANCEL_SHARE_ACTOR_OP; }
    }

    public override void Do(WCGBattleMgr _mgr,long _timeLineMS)
    {
        WCGActorLogic actor = _mgr.GetActor(_m_lActorSid);
        if (actor == null || actor.IsDeath())
            return;
        // Only an actor in a share operation can be cancelled, and the id must match the operation
        // it is running, so a cancel for a different operation is ignored.
        if (!actor.OperationInfo.IsShareOp)
            return;
        WCGActorOperation op = actor.ActorLevel.GetOperation(_m_iOperationId);
        if (op == null)
        {
            if (WCGSingleton<WCGGame>.instance.mainCamera.wcgGameSetting.showDebug)
                Debug.LogError("操作id不存在:" + _m_iOperationId);
            return;
        }
        if (actor.OperationInfo.CurOperation != op)
            return;

        // BelongTeam is read before the actor is switched back, so the refund goes to the team
        // holding the actor when the cancel runs.
        actor.BelongTeam.ResourceMgr.AddResources(op.cancel_return_list, actor.ActorView,_timeLineMS);
        actor.cancelShareOperation(_timeLineMS);
        // The share team is reached through the current team's camp info, the same team the start
        // command required the actor to come from.
        _mgr.switchActorTeam(actor, actor.BelongTeam.campInfo.ShareTeam, _timeLineMS);
    }

    public override byte[] toByteBuff()
    {
        // An 8-byte sid plus a 4-byte operation id gives 12.
        ALBasicProtocolPack.ALProtocolBuf buff = ALBasicProtocolPack.ALProtocolBuf.allocate(12);
        buff.putLong(_m_lActorSid);
        buff.putInt(_m_iOperationId);
        return buff.getBuf();
    }
}
