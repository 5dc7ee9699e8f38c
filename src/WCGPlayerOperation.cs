/// <summary>
/// Models a player command in battle as an object with a fixed life: building it takes a serial
/// number from the battle manager, Send shows local feedback, reserves team state and sends a
/// message tagged with that serial, Do queues the matching command into the battle manager at a
/// given logic time, and Success or Fail undo what Send reserved. The serial is fixed once the
/// constructor has run, and it is what pairs a server reply with the right instance. Each class
/// below follows this pattern for one kind of action.
/// </summary>
public abstract class _AWCGPlayerOperation
{
    /// <summary>
    /// Serial drawn once per instance; it tags the outgoing message and is the key under which the
    /// operation manager stores the operation and looks it up when the reply arrives.
    /// </summary>
    protected long _m_lSerialize;

    protected _AWCGPlayerOperation()
    {
        // Reads the serial from the live battle stage, so constructing any operation requires
        // _AWCGGStageBattle.instance to be set.
        _m_lSerialize = _AWCGGStageBattle.instance.BattleMgr.GetOperationSerialize();
    }

    /// <summary>
    /// 本地执行命令
    /// </summary>
    public abstract void Do(long _logicTimeMS);

    /// <summary>
    /// 发送到服务器
    /// </summary>
    public abstract void Send();

    /// <summary>
    /// 操作成功
    /// </summary>
    public abstract void Success();

    /// <summary>
    /// 操作失败
    /// </summary>
    public abstract void Fail();

    public long Serialize
    {
        get
        {
            return _m_lSerialize;
        }
    }
}





/// <summary>
/// Places a count of actors from a card at a map position: Send shows a preview taken from the
/// actor cache and marks the card as held by a pending operation, while Do queues a PutActorCommand
/// for the team's group.
/// </summary>
public class PutActorPlayerOp : _AWCGPlayerOperation
{
    private WCGActorRefObj _m_sActor;
    private WCGActorLevel _m_sActorLevel;
    private int _m_iCount;
    private DLMapPos _m_vPos;
    private WCGBattleTeam _m_sTeam;
    /// <summary>
    /// Preview view filled in by Send; it stays null until Send has run, and Success or Fail hand
    /// it back to the cache, so they expect Send to have come first.
    /// </summary>
    private WCGActorView _m_aView;
    public PutActorPlayerOp(WCGActorRefObj _actor, WCGActorLevel _actorLevel, int _count, DLMapPos _pos, WCGBattleTeam _team)
        : base()
    {
        _m_sActor = _actor;
        _m_sActorLevel = _actorLevel;
        _m_iCount = _count;
        _m_vPos = _pos;
        _m_sTeam = _team;
    }

    public override void Do(long _logicTimeMS)
    {
        // The map position's z component is passed as the y argument, so the queued command's
        // DLMapPos is built from (x, z).
        AddCommand(_m_sTeam.GroupObj.id, _logicTimeMS, _m_sActor.id, _m_iCount, _m_vPos.x, _m_vPos.z);
    }

    public override void Send()
    {
        // The preview is taken from the cache pool for this actor and level, then initialised and
        // placed at the target position before the message goes out.
        _m_aView = _m_sTeam.BattleMgr.actorCacheMgr.popItem(_m_sActor, _m_sActorLevel);
        _m_aView.Init(_m_sActor, _m_sActorLevel);
        _m_aView.setPosition(_m_vPos);
        _m_aView.setAlpha(0.5f);
        WCGGSClientListener.instance.sendMesByLog(WCGGSWriter_010_BattleOp.make_010_PutActor(_m_lSerialize, _m_sActor.id, _m_iCount, _m_vPos.x, _m_vPos.z));
        // Reserves the card through CardMgr's operation counter; Fail and Success both reverse
        // this with AddOperationHave, so after either reply the card's pending state is back to
        // what it was before Send.
        _m_sTeam.CardMgr.RemoveOperationHave(_m_sActor.id);
    }

    public override void Fail()
    {

        _m_sTeam.BattleMgr.actorCacheMgr.pushBackCacheItem(_m_aView);
        _m_sTeam.CardMgr.AddOperationHave(_m_sActor.id);
    }

    /// <summary>
    /// Success undoes the same local reservations as Fail: the preview returns to the cache and the
    /// card is released.
    /// </summary>
    public override void Success()
    {
        //view会在服务器返回的时候创建
        _m_sTeam.BattleMgr.actorCacheMgr.pushBackCacheItem(_m_aView);
        _m_sTeam.CardMgr.AddOperationHave(_m_sActor.id);

    }

    /// <summary>
    /// Public and static, so the command can be queued from raw ids without an operation instance;
    /// when no battle stage exists the call does nothing.
    /// </summary>
    public static void AddCommand(int _groupId, long _timeline, long _actorId, int _count, int _x, int _y)
    {
        if (_AWCGGStageBattle.instance != null)
        {
            _AWCGGStageBattle.instance.BattleMgr.AddServerCommand(new PutActorCommand(_timeline, _groupId, new DLMapPos(_x, _y), _actorId, _count));
        }
    }
}

/// <summary>
/// 摆放建筑
/// </summary>
public class PutActorBuildingPlayerOp : _AWCGPlayerOperation
{
    /// <summary>
    /// Building ref and level drive only the preview and the produce_cost reservation; the server
    /// message and the queued command carry _m_lActorId instead.
    /// </summary>
    private WCGActorRefObj _m_sBuildingRef;
    private WCGActorLevel _m_sBuildingLevel;
    private long _m_lActorId;
    private DLMapPos _m_vPos;
    private WCGBattleTeam _m_sTeam;
    private WCGActorView _m_aView;

    public PutActorBuildingPlayerOp(WCGActorRefObj _buildingRef, WCGActorLevel _buildingLevel, long _actor, DLMapPos _pos, WCGBattleTeam _team)
        : base()
    {
        _m_sBuildingRef = _buildingRef;
        _m_sBuildingLevel = _buildingLevel;
        _m_lActorId = _actor;
        _m_vPos = _pos;
        _m_sTeam = _team;
    }

    public override void Do(long _logicTimeMS)
    {
        AddCommand(_m_sTeam.GroupObj.id, _logicTimeMS, _m_lActorId, _m_vPos.x, _m_vPos.z);
    }

    public override void Send()
    {
        _m_aView = _m_sTeam.BattleMgr.actorCacheMgr.popItem(_m_sBuildingRef, _m_sBuildingLevel);
        _m_aView.Init(_m_sBuildingRef, _m_sBuildingLevel);
        _m_aView.setPosition(_m_vPos);
        _m_aView.setAlpha(0.5f);
        // Reserves the building level's produce_cost from the team's operation resources before
        // sending; Fail and Success both add the same cost back.
        _m_sTeam.ResourceMgr.RemoveOperationResources(_m_sBuildingLevel.produce_cost);

        // Sends the 011 pre-building message keyed by actor id, whereas PutBuildingPlayerOp sends
        // 018 with the building level's id.
        WCGGSClientListener.instance.sendMesByLog(WCGGSWriter_010_BattleOp.make_011_PutPreBuilding(_m_lSerialize, _m_lActorId, _m_vPos.x, _m_vPos.z));
    }

    public override void Fail()
    {
        _m_sTeam.ResourceMgr.AddOperationResources(_m_sBuildingLevel.produce_cost);
        _m_sTeam.BattleMgr.actorCacheMgr.pushBackCacheItem(_m_aView);
    }

    public override void Success()
    {
        _m_sTeam.ResourceMgr.AddOperationResources(_m_sBuildingLevel.produce_cost);
        //view会在服务器返回的时候创建
        _m_sTeam.BattleMgr.actorCacheMgr.pushBackCacheItem(_m_aView);

    }

    public static void AddCommand(int _groupId, long _timeline, long _actorId, int _x, int _y)
    {
        if (_AWCGGStageBattle.instance != null)
        {
            _AWCGGStageBattle.instance.BattleMgr.AddServerCommand(new PutPreBuildingCommand(_timeline, _groupId, new DLMapPos(_x, _y), _actorId));
        }
    }
}
/// <summary>
/// 摆放英雄建筑
/// </summary>
public class PutHeroBuildingPlayerOp : _AWCGPlayerOperation
{
    private WCGActorRefObj _m_sBuildingRef;
    private WCGActorLevel _m_sBuildingLevel;
    /// <summary>
    /// Hero being placed; its actorRef id is what the message and command carry, while the building
    /// ref and level only drive the preview and the cost.
    /// </summary>
    private WCGActorHeroMgr.WCGActorHeroInfo _m_sHeroInfo;
    private DLMapPos _m_vPos;
    private WCGBattleTeam _m_sTeam;
    private WCGActorView _m_aView;


    public PutHeroBuildingPlayerOp(WCGActorRefObj _buildingRef, WCGActorLevel _buildingLevel, WCGActorHeroMgr.WCGActorHeroInfo _actor, DLMapPos _pos, WCGBattleTeam _team)
        : base()
    {
        _m_sBuildingRef = _buildingRef;
        _m_sBuildingLevel = _buildingLevel;
        _m_sHeroInfo = _actor;
        _m_vPos = _pos;
        _m_sTeam = _team;
    }

    public override void Do(long _logicTimeMS)
    {
        AddCommand(_m_sTeam.GroupObj.id, _logicTimeMS, _m_sHeroInfo.actorRef.id, _m_vPos.x, _m_vPos.z);
    }

    public override void Send()
    {
        _m_aView = _m_sTeam.BattleMgr.actorCacheMgr.popItem(_m_sBuildingRef, _m_sBuildingLevel);
        _m_aView.Init(_m_sBuildingRef, _m_sBuildingLevel);
        _m_aView.setPosition(_m_vPos);
        _m_aView.setAlpha(0.5f);
        // Registers this operation on the hero info while the request is pending; Fail and Success
        // both reset it to null.
        _m_sHeroInfo.setTempOperation(this);
        _m_sTeam.ResourceMgr.RemoveOperationResources(_m_sBuildingLevel.produce_cost);

        // The server message, like Do, identifies the hero by actorRef.id and the position by x
        // and z.
        WCGGSClientListener.instance.sendMesByLog(WCGGSWriter_010_BattleOp.make_019_PutHeroBuilding(_m_lSerialize, _m_sHeroInfo.actorRef.id, _m_vPos.x, _m_vPos.z));
    }

    public override void Fail()
    {
        _m_sHeroInfo.setTempOperation(null);
        _m_sTeam.ResourceMgr.AddOperationResources(_m_sBuildingLevel.produce_cost);
        _m_sTeam.BattleMgr.actorCacheMgr.pushBackCacheItem(_m_aView);
    }

    public override void Success()
    {
        _m_sHeroInfo.setTempOperation(null);
        _m_sTeam.ResourceMgr.AddOperationResources(_m_sBuildingLevel.produce_cost);
        _m_sTeam.BattleMgr.actorCacheMgr.pushBackCacheItem(_m_aView);
    }

    public static void AddCommand(int _groupId, long _timeline, long _heroId, int _x, int _y)
    {
        if (_AWCGGStageBattle.instance != null)
        {
            _AWCGGStageBattle.instance.BattleMgr.AddServerCommand(new PutHeroBuildingCommand(_timeline, _groupId, new DLMapPos(_x, _y), _heroId));
        }
    }

}

/// <summary>
/// 摆放建筑
/// </summary>
public class PutBuildingPlayerOp : _AWCGPlayerOperation
{
    private WCGActorRefObj _m_sBuildingRef;
    private WCGActorLevel _m_sBuildingLevel;
    private DLMapPos _m_vPos;
    private WCGBattleTeam _m_sTeam;
    private WCGActorView _m_aView;

    public PutBuildingPlayerOp(WCGActorRefObj _buildingRef, WCGActorLevel _buildingLevel, DLMapPos _pos, WCGBattleTeam _team)
        : base()
    {
        _m_sBuildingRef = _buildingRef;
        _m_sBuildingLevel = _buildingLevel;
        _m_vPos = _pos;
        _m_sTeam = _team;
    }

    public override void Do(long _logicTimeMS)
    {
        // Identifies the building by its level's id rather than an actor id; the same value goes
        // into the 018 message in Send.
        AddCommand(_m_sTeam.GroupObj.id, _logicTimeMS, _m_sBuildingLevel.id, _m_vPos.x, _m_vPos.z);
    }

    public override void Send()
    {
        _m_aView = _m_sTeam.BattleMgr.actorCacheMgr.popItem(_m_sBuildingRef, _m_sBuildingLevel);
        _m_aView.Init(_m_sBuildingRef, _m_sBuildingLevel);
        _m_aView.setPosition(_m_vPos);
        _m_aView.setAlpha(0.5f);
        // Cost is reserved after the preview is set up; both replies add produce_cost back and
        // return the preview to the cache.
        _m_sTeam.ResourceMgr.RemoveOperationResources(_m_sBuildingLevel.produce_cost);

        WCGGSClientListener.instance.sendMesByLog(WCGGSWriter_010_BattleOp.make_018_PutBuilding(_m_lSerialize, _m_sBuildingLevel.id, _m_vPos.x, _m_vPos.z));
    }

    public override void Fail()
    {
        _m_sTeam.ResourceMgr.AddOperationResources(_m_sBuildingLevel.produce_cost);
        _m_sTeam.BattleMgr.actorCacheMgr.pushBackCacheItem(_m_aView);
    }

    public override void Success()
    {
        _m_sTeam.ResourceMgr.AddOperationResources(_m_sBuildingLevel.produce_cost);
        //view会在服务器返回的时候创建
        _m_sTeam.BattleMgr.actorCacheMgr.pushBackCacheItem(_m_aView);
        
    }

    public static void AddCommand(int _groupId, long _timeline, long _buildingActorId,int _x, int _y)
    {
        if (_AWCGGStageBattle.instance != null)
        {
            _AWCGGStageBattle.instance.BattleMgr.AddServerCommand(new PutBuildingCommand(_timeline, _groupId, new DLMapPos(_x, _y), _buildingActorId));
        }
    }
}

/// <summary>
/// 生产单位
/// </summary>
public class AddProducePlayerOp : _AWCGPlayerOperation
{
    private WCGActorRefObj _m_sActor;
    private WCGActorLevel _m_sActorLevel;
    private WCGBattleTeam _m_sTeam;
    /// <summary>
    /// Number of units to queue; it scales both the cost reservation and the pending produce
    /// counter.
    /// </summary>
    private int _m_num;
    public AddProducePlayerOp(WCGActorRefObj _actor, WCGActorLevel _actorLevel, WCGBattleTeam _team, int _num)
        : base()
    {
        _m_sActor = _actor;
        _m_sActorLevel = _actorLevel;
        _m_sTeam = _team;
        _m_num = _num;
    }

    public override void Do(long _logicTimeMS)
    {
        AddCommand(_m_sTeam.GroupObj.id, _logicTimeMS, _m_sActor.id, _m_num);
    }

    public override void Send()
    {
        WCGGSClientListener.instance.sendMesByLog(WCGGSWriter_010_BattleOp.make_015_AddProduceActor(_m_lSerialize, _m_sActor.id, _m_num));
        // With _num = 3, produce_cost is reserved through the count overload with 3 and CardMgr
        // records 3 pending units for the actor; Fail and Success pass the same 3 back, so the two
        // counters return to their values before Send.
        _m_sTeam.ResourceMgr.RemoveOperationResources(_m_sActorLevel.produce_cost, _m_num);
        _m_sTeam.CardMgr.AddOperationProduce(_m_sActor.id, _m_num);
    }

    public override void Fail()
    {
        _m_sTeam.ResourceMgr.AddOperationResources(_m_sActorLevel.produce_cost, _m_num);
        _m_sTeam.CardMgr.RemoveOperationProduce(_m_sActor.id, _m_num);
    }

    public override void Success()
    {
        _m_sTeam.ResourceMgr.AddOperationResources(_m_sActorLevel.produce_cost, _m_num);
        _m_sTeam.CardMgr.RemoveOperationProduce(_m_sActor.id, _m_num);

    }

    public static void AddCommand(int _groupId, long _timeline, long _actorId, int _num)
    {
        if (_AWCGGStageBattle.instance != null)
        {
            _AWCGGStageBattle.instance.BattleMgr.AddServerCommand(new AddProduceCommand(_timeline, _groupId, _actorId, _num));
        }
    }
}

/// <summary>
/// Removes queued units, the reverse of AddProducePlayerOp: only CardMgr's pending produce counter
/// is touched and no resources move locally.
/// </summary>
public class DelProducePlayerOp : _AWCGPlayerOperation
{
    private WCGActorRefObj _m_sActor;
    private WCGBattleTeam _m_sTeam;
    private int _m_num;
    public DelProducePlayerOp(WCGActorRefObj _actor, WCGActorLevel _actorLevel  , WCGBattleTeam _team, int _num)
        : base()
    {
        _m_sActor = _actor;
        _m_sTeam = _team;
        _m_num = _num;
    }

    public override void Do(long _logicTimeMS)
    {
        AddCommand(_m_sTeam.GroupObj.id, _logicTimeMS, _m_sActor.id, _m_num);
    }

    public override void Send()
    {
		WCGGSClientListener.instance.sendMesByLog(WCGGSWriter_010_BattleOp.make_016_ReduceProduceActor(_m_lSerialize, _m_sActor.id, _m_num));
        // Lowers the pending produce count by _num right away; both replies add the same amount
        // back.
        _m_sTeam.CardMgr.RemoveOperationProduce(_m_sActor.id, _m_num);
    }

    public override void Fail()
    {
        _m_sTeam.CardMgr.AddOperationProduce(_m_sActor.id, _m_num);
    }

    public override void Success()
    {
        _m_sTeam.CardMgr.AddOperationProduce(_m_sActor.id, _m_num);
    }

    public static void AddCommand(int _groupId, long _timeline, long _actorId, int _num)
    {
        if (_AWCGGStageBattle.instance != null)
        {
            _AWCGGStageBattle.instance.BattleMgr.AddServerCommand(new DelProduceCommand(_timeline, _groupId, _actorId, _num));
        }
    }
}

/// <summary>
/// Triggers an operation on an existing actor; the team is taken from the actor's BelongTeam, and a
/// local effect is started in the constructor, before Send or Do run.
/// </summary>
public class Actor3DPlayerOp : _AWCGPlayerOperation
{
    private WCGBattleTeam _m_sTeam;
    private WCGActorLogic _m_sActor;
    private WCGActorOperation _m_sOperation;
    /// <summary>
    /// Handle to the local effect; whichever of Do, Success or Fail runs first discards it and sets
    /// it to null, and the null check makes the later calls do nothing with it.
    /// </summary>
    private WCGPlaySfxMgr.WCGPlayerSfxObj _m_goLocalSfxGo;
    public Actor3DPlayerOp(WCGActorLogic _actor , WCGActorOperation _operation)
        : base()
    {
        _m_sActor = _actor;
        _m_sTeam = _m_sActor.BelongTeam;
        _m_sOperation = _operation;
        //播放本地表现
		WCGSfxRefObj _aSfxRef = WCGSingleton<WCGRefCoreMgr>.instance.sfxMap.getRef(_m_sOperation.local_op_sfx);
        // The effect plays only when local_op_sfx resolves to an sfx ref; otherwise the handle
        // stays null.
        if (_m_sActor != null && _aSfxRef != null)
        {
            _m_goLocalSfxGo = _m_sTeam.BattleMgr.SfxMgr.PlaySfx(_m_sActor, _aSfxRef);
        }
    }

    public override void Do(long _logicTimeMS)
    {
        if (_m_goLocalSfxGo != null)
        {
            _m_goLocalSfxGo.discardNoTiming();
        }
        _m_goLocalSfxGo = null;
        // Actor operation commands are keyed by the actor's Sid and the operation id, with no
        // group id, unlike the share variant.
        AddCommand(_logicTimeMS, _m_sActor.Sid, _m_sOperation.operationId);
    }

    public override void Send()
    {
        // Marks the actor's operation info with the pending operation; both replies reset it to
        // null.
        _m_sActor.OperationInfo.setTempOperation(_m_sOperation);
        // Reserves the operation's whole cost_condition_list; Fail and Success add the same list
        // back.
        _m_sTeam.ResourceMgr.RemoveOperationResources(_m_sOperation.cost_condition_list);
        WCGGSClientListener.instance.sendMesByLog(WCGGSWriter_010_BattleOp.make_013_DoActorOperation(_m_lSerialize, _m_sActor.Sid, _m_sOperation.operationId));
    }

    public override void Fail()
    {
        if (_m_goLocalSfxGo != null)
        {
            _m_goLocalSfxGo.discardNoTiming();
        }
        _m_goLocalSfxGo = null;
        _m_sTeam.ResourceMgr.AddOperationResources(_m_sOperation.cost_condition_list);
        _m_sActor.OperationInfo.setTempOperation(null);
    }

    public override void Success()
    {
        if (_m_goLocalSfxGo != null)
        {
            _m_goLocalSfxGo.discardNoTiming();
        }
        _m_goLocalSfxGo = null;
        _m_sTeam.ResourceMgr.AddOperationResources(_m_sOperation.cost_condition_list);
        _m_sActor.OperationInfo.setTempOperation(null);
    }

    public static void AddCommand(long _timeline, long _actorSid , int _operationId)
    {
        if (_AWCGGStageBattle.instance != null)
        {
            _AWCGGStageBattle.instance.BattleMgr.AddServerCommand(new Actor3DOperationCommand(_timeline, _actorSid, _operationId));
        }
    }

}
/// <summary>
/// Same flow as Actor3DPlayerOp, but the team is passed in explicitly; it supplies the resources
/// and the group id added to the queued command.
/// </summary>
public class ShareActor3DPlayerOp : _AWCGPlayerOperation
{
    private WCGBattleTeam _m_sTeam;
    private WCGActorLogic _m_sActor;
    private WCGActorOperation _m_sOperation;
    private WCGPlaySfxMgr.WCGPlayerSfxObj _m_goLocalSfxGo;
    public ShareActor3DPlayerOp(WCGActorLogic _actor, WCGActorOperation _operation, WCGBattleTeam _team)
        : base()
    {
        _m_sActor = _actor;
        _m_sTeam = _team;
        _m_sOperation = _operation;
        //播放本地表现
        WCGSfxRefObj _aSfxRef = WCGSingleton<WCGRefCoreMgr>.instance.sfxMap.getRef(_m_sOperation.local_op_sfx);
        // The effect starts when the actor is present and local_op_sfx is non-zero.
        if (_m_sActor != null && _m_sOperation.local_op_sfx != 0)
        {
            _m_goLocalSfxGo = _m_sTeam.BattleMgr.SfxMgr.PlaySfx(_m_sActor, _aSfxRef);
        }
    }

    public override void Do(long _logicTimeMS)
    {
        if (_m_goLocalSfxGo != null)
        {
            _m_goLocalSfxGo.discardNoTiming();
        }
        _m_goLocalSfxGo = null;
        AddCommand(_logicTimeMS, _m_sActor.Sid, _m_sOperation.operationId, _m_sTeam.GroupObj.id);
    }

    public override void Send()
    {
        _m_sActor.OperationInfo.setTempOperation(_m_sOperation);
        _m_sTeam.ResourceMgr.RemoveOperationResources(_m_sOperation.cost_condition_list);
        // Sends the share operation message keyed by the actor's Sid and the operation id.
        WCGGSClientListener.instance.sendMesByLog(WCGGSWriter_010_BattleOp.make_010_033_DoShareActorOperation(_m_lSerialize, _m_sActor.Sid, _m_sOperation.operationId));
    }

    public override void Fail()
    {
        if (_m_goLocalSfxGo != null)
        {
            _m_goLocalSfxGo.discardNoTiming();
        }
        _m_goLocalSfxGo = null;
        _m_sTeam.ResourceMgr.AddOperationResources(_m_sOperation.cost_condition_list);
        _m_sActor.OperationInfo.setTempOperation(null);
    }

    public override void Success()
    {
        if (_m_goLocalSfxGo != null)
        {
            _m_goLocalSfxGo.discardNoTiming();
        }
        _m_goLocalSfxGo = null;
        _m_sTeam.ResourceMgr.AddOperationResources(_m_sOperation.cost_condition_list);
        _m_sActor.OperationInfo.setTempOperation(null);
    }

    public static void AddCommand(long _timeline, long _actorSid, int _operationId, int _TeamGroupID)
    {
        if (_AWCGGStageBattle.instance != null)
        {
            _AWCGGStageBattle.instance.BattleMgr.AddServerCommand(new ShareActor3DOperationCommand(_timeline, _actorSid, _operationId, _TeamGroupID));
        }
    }

}
/// <summary>
/// Cancels an actor's operation; the resource flow runs opposite to the other operations, crediting
/// cancel_return_list in Send and taking it back out in Fail and Success.
/// </summary>
public class Cancel3DPlayerOp : _AWCGPlayerOperation
{
    private WCGActorLogic _m_sActor;
    private WCGActorOperation _m_sOperation;

    public Cancel3DPlayerOp(WCGActorLogic _actor, WCGActorOperation _operation)
        : base()
    {
        _m_sActor = _actor;
        _m_sOperation = _operation;
    }

    public override void Do(long _logicTimeMS)
    {
        AddCommand(_logicTimeMS, _m_sActor.Sid, _m_sOperation.operationId);
    }

    public override void Send()
    {
        // The operation being cancelled is marked as the actor's pending operation until a reply
        // arrives.
        _m_sActor.OperationInfo.setTempOperation(_m_sOperation);
        WCGGSClientListener.instance.sendMesByLog(WCGGSWriter_010_BattleOp.make_014_CancelActorOperation(_m_lSerialize, _m_sActor.Sid, _m_sOperation.operationId));
        // Resources are taken from the actor's BelongTeam, as this class stores no team of its
        // own.
        _m_sActor.BelongTeam.ResourceMgr.AddOperationResources(_m_sOperation.cancel_return_list);
    }

    public override void Fail()
    {
        _m_sActor.OperationInfo.setTempOperation(null);
        _m_sActor.BelongTeam.ResourceMgr.RemoveOperationResources(_m_sOperation.cancel_return_list);
    }

    public override void Success()
    {
        _m_sActor.OperationInfo.setTempOperation(null);
		_m_sActor.BelongTeam.ResourceMgr.RemoveOperationResources(_m_sOperation.cancel_return_list);
    }

    public static void AddCommand(long _timeline, long _actorSid, int _operationId)
    {
        if (_AWCGGStageBattle.instance != null)
        {
            _AWCGGStageBattle.instance.BattleMgr.AddServerCommand(new Cancel3DOperationCommand(_timeline, _actorSid, _operationId));
        }
    }
}

/// <summary>
/// Share counterpart of Cancel3DPlayerOp: the same local bookkeeping, but it sends the 034
/// cancel-share message and queues a CancelShare3DOperationCommand.
/// </summary>
public class CancelShare3DPlayerOp : _AWCGPlayerOperation
{
    private WCGActorLogic _m_sActor;
    private WCGActorOperation _m_sOperation;

    public CancelShare3DPlayerOp(WCGActorLogic _actor, WCGActorOperation _operation)
        : base()
    {
        _m_sActor = _actor;
        _m_sOperation = _operation;
    }

    public override void Do(long _logicTimeMS)
    {
        AddCommand(_logicTimeMS, _m_sActor.Sid, _m_sOperation.operationId);
    }

    public override void Send()
    {
        _m_sActor.OperationInfo.setTempOperation(_m_sOperation);
        WCGGSClientListener.instance.sendMesByLog(WCGGSWriter_010_BattleOp.make_010_034_CancelShareActorOperation(_m_lSerialize, _m_sActor.Sid, _m_sOperation.operationId));
        _m_sActor.BelongTeam.ResourceMgr.AddOperationResources(_m_sOperation.cancel_return_list);
    }

    public override void Fail()
    {
        _m_sActor.OperationInfo.setTempOperation(null);
        _m_sActor.BelongTeam.ResourceMgr.RemoveOperationResources(_m_sOperation.cancel_return_list);
    }

    public override void Success()
    {
        _m_sActor.OperationInfo.setTempOperation(null);
        _m_sActor.BelongTeam.ResourceMgr.RemoveOperationResources(_m_sOperation.cancel_return_list);
    }

    public static void AddCommand(long _timeline, long _actorSid, int _operationId)
    {
        if (_AWCGGStageBattle.instance != null)
        {
            _AWCGGStageBattle.instance.BattleMgr.AddServerCommand(new CancelShare3DOperationCommand(_timeline, _actorSid, _operationId));
        }
    }
}
