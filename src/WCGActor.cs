/*
 * Runs an actor's action states through death and removal, and drives its AI. WCGActionMechine
 * holds one current AWCGActionState. Each CheckState call asks that state for a successor and
 * switches to it with exit then enter. A DeathState waits for its end time, plays the death effect
 * and hands over to DisableState, which removes the actor from the battle manager. WCGActorAI
 * calls its active AI reference only while the actor is idle, and keeps an int key/value table, a
 * cached target and a cached position. Both the state machine and the AI write themselves to
 * protocol objects and can be rebuilt from them.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LitJson;
using ALBasicProtocolPack;
using System.Linq;
using ZALSALIO;
using ZALSALIO.p010_BattleOp;

/// <summary>
/// canEnterState refuses every state, so TransToState can never leave a death; only its own
/// CheckState successor or ResetToState replaces it.
/// </summary>
public class DeathState : AWCGActionState
{
    /// <summary>
    /// Absolute timeline value at which the death ends; it is the only data toByteBuff writes.
    /// </summary>
    private long _m_lEndTime;

    public DeathState(WCGActorLogic _actor, long _beginTime, long _endTime) :
        base(_actor, _beginTime)
    {
        _m_lEndTime = _endTime;
    }

    public DeathState(WCGActorLogic _actor, long _beginTime, long _serialize, byte[] _buff) :
        base(_actor, _beginTime, _serialize)
    {
        // Reads one long, matching the single putLong in toByteBuff.
        var buf = new ALProtocolBuf(_buff);
        _m_lEndTime = buf.getLong();
    }

    public override EWCGActorState State
    {
        get { return EWCGActorState.DEATH; }
    }

    public override AWCGActionState CheckState(long _timeline)
    {
        // Example: begin 1000, end 1500; a tick at 1400 returns null, while a tick at 1500 plays
        // the death effect and returns a DisableState beginning at 1500, which the machine then
        // exits into and enters at 1500.
        if (_timeline >= _m_lEndTime)
        {
            WCGPlayTimerSfxMonoTask.dealAction(_m_alActor.ViewPos, _m_alActor.ActorRef.death_sfx_id);
            return new DisableState(_m_alActor, _timeline);
        }

        return null;
    }

    public override void _onEnter(long _timeline)
    {
        // The animation comes from the level's death skill; castSkill's action_name is read
        // without a null check, so the lookup has to resolve.
        ActorSkillObj castSkill = _m_alActor.SkillMgr.GetCastSkillInfo(_m_alActor.ActorLevel.deathSkillId, -1);
        if (_m_alActor.ActorView != null)
        {
            _m_alActor.ActorView.AttackTo(castSkill.action_name, true, _m_alActor.Forward.ToVector3(0f));
        }
    }

    public override bool canEnterState(AWCGActionState _state)
    {
        return false;
    }

    public override void _onExit(long _timeline)
    {
        // Exit passes false with the same action name and a zero direction, the counterpart of the
        // true call made on enter.
        ActorSkillObj castSkill = _m_alActor.SkillMgr.GetCastSkillInfo(_m_alActor.ActorLevel.deathSkillId, -1);

        if (_m_alActor.ActorView != null)
        {
            _m_alActor.ActorView.AttackTo(castSkill.action_name, false, Vector3.zero);
        }
    }

    public override string ToString()
    {
        return string.Format("死亡状态, 序列号{0}", Serialize);
    }

    public override byte[] toByteBuff()
    {
        // Eight bytes hold exactly the one long.
        var buf = ALProtocolBuf.allocate(8);
        buf.putLong(_m_lEndTime);
        return buf.getBuf();
    }
}

/// <summary>
/// 回池前的状态
/// </summary>
public class DisableState : AWCGActionState
{
    /// <summary>
    /// CheckState never yields a successor and canEnterState refuses all states, so this is the
    /// last state unless ResetToState or fromStateInfo replaces it.
    /// </summary>
    public DisableState(WCGActorLogic _actor, long _beginTime) :
        base(_actor, _beginTime)
    {
    }

    public DisableState(WCGActorLogic _actor, long _beginTime, long _serialize, byte[] _buff) :
        base(_actor, _beginTime, _serialize)
    {
    }

    public override EWCGActorState State
    {
        get { return EWCGActorState.NONE; }
    }

    public override AWCGActionState CheckState(long _timeline)
    {
        return null;
    }

    public override void _onEnter(long _timeline)
    {
        // Removal happens at the transition time; it also runs when fromStateInfo restores this
        // state, since that calls OnEnter.
        _m_alActor.BelongTeam.BattleMgr.RemoveActor(_m_alActor, _timeline);
    }

    public override bool canEnterState(AWCGActionState _state)
    {
        return false;
    }

    public override void _onExit(long _timeline)
    {
    }

    public override string ToString()
    {
        return string.Format("无效状态, 序列号{0}", Serialize);
    }

    public override byte[] toByteBuff()
    {
        // No payload; the buffer constructor ignores its bytes.
        return new byte[0];
    }
}

public class WCGActionMechine
{
    //---------------------------------可预测数据
    //当前状态
    public AWCGActionState _m_sCurState;
    //---------------------------------构造函数
    //所属普通怪物
    public WCGActorLogic _m_alActor;

    public WCGActionMechine(WCGActorLogic _actorLogic)
    {
        _m_alActor = _actorLogic;
    }

    //尝试跳转到某状态
    public bool TransToState(AWCGActionState _state)
    {
        // The current state must already be set; it alone decides whether the new state is
        // accepted, while ResetToState skips this check.
        if (!_m_sCurState.canEnterState(_state))
        {
            return false;
        }

        _EnterState(_state);
        return true;
    }

    //尝试跳转到某状态
    public void ResetToState(AWCGActionState _state)
    {
        _EnterState(_state);
    }

    //------------------------------------私有函数
    //进入状态处理
    protected void _EnterState(AWCGActionState _state)
    {
        if (_m_sCurState != null)
        {
            // The old state's exit is stamped with the new state's begin time, so both happen at
            // the same moment on the timeline.
            _m_sCurState.OnExit(_state.BeginTime);
        }

        _m_sCurState = _state;
        if (_m_sCurState != null)
        {
            _m_sCurState.OnEnter(_state.BeginTime);
        }
    }

    //检测状态
    public void CheckState(long _timeline)
    {
        if (_m_sCurState == null)
        {
            return;
        }

        // One transition per call: if the new state could itself move on at this timeline, that
        // waits for the next CheckState.
        var newState = _m_sCurState.CheckState(_timeline);
        if (newState == null)
        {
            return;
        }

        _EnterState(newState);
    }

    //返回当前时间的默认状态
    public AWCGActionState getDefaultState(long _timeline)
    {
        // While the position machine is in a PushPosState, the default is a move lasting until the
        // push ends, at move_speed along Forward; otherwise it is idle.
        if (_m_alActor.PosMechine != null && _m_alActor.PosMechine.curState != null &&
            _m_alActor.PosMechine.curState is PushPosState)
        {
            return new MoveActionState(_m_alActor, _timeline, _m_alActor.PosMechine.curState.EndTime,
                _m_alActor.move_speed, _m_alActor.Forward);
        }
        else
        {
            return new IdleActionState(_m_alActor, _timeline);
        }
    }

    //--------------------------------外部接口
    //转出状态传输协议
    public ZALSALIO_010_002_Iner_ActorActionStateInfo toStateInfo()
    {
        ZALSALIO_010_002_Iner_ActorActionStateInfo stateInfo = new ZALSALIO_010_002_Iner_ActorActionStateInfo();
        // The wire form is the serialize number, begin time, state enum as int, and the state's
        // own bytes from toByteBuff, which the matching buffer constructor reads back.
        stateInfo.setSerialize(_m_sCurState.Serialize);
        stateInfo.setBeginTime(_m_sCurState.BeginTime);
        stateInfo.setState((int)_m_sCurState.State);
        stateInfo.setStateInfo(_m_sCurState.toByteBuff());
        return stateInfo;
    }

    //转入状态传输协议
    public void fromStateInfo(ZALSALIO_010_002_Iner_ActorActionStateInfo _info)
    {
        var eState = (EWCGActorState) _info.getState();
        // A value not listed here leaves _m_sCurState as it was, and that state gets OnEnter again
        // below.
        switch (eState)
        {
            case EWCGActorState.NONE:
                _m_sCurState = new DisableState(_m_alActor, _info.getBeginTime(), _info.getSerialize(),
                    _info.getStateInfo());
                break;
            case EWCGActorState.ATTACK:
                _m_sCurState = new AttackState(_m_alActor, _info.getBeginTime(), _info.getSerialize(), _info.getStateInfo());
                break;
            case EWCGActorState.MOVE:
                _m_sCurState = new MoveActionState(_m_alActor, _info.getBeginTime(), _info.getSerialize(), _info.getStateInfo());
                break;
            case EWCGActorState.IDLE:
                _m_sCurState = new IdleActionState(_m_alActor, _info.getBeginTime(), _info.getSerialize(), _info.getStateInfo());
                break;
            case EWCGActorState.CONTROL:
                _m_sCurState = new ControlState(_m_alActor, _info.getBeginTime(), _info.getSerialize(), _info.getStateInfo());
                break;
            case EWCGActorState.DYING:
                _m_sCurState = new DyingActionState(_m_alActor, _info.getBeginTime(), _info.getSerialize(), _info.getStateInfo());
                break;
            case EWCGActorState.DEATH:
                _m_sCurState = new DeathState(_m_alActor, _info.getBeginTime(), _info.getSerialize(), _info.getStateInfo());
                break;
        }

        // The previous state gets no OnExit here; the restored state's OnEnter replays at its own
        // begin time, so a restored DisableState removes the actor again.
        _m_sCurState.OnEnter(_m_sCurState.BeginTime);
    }
}

public class WCGActorAI
{
    private WCGActorLogic _m_alActor; //对应的actor
    private WCGActorPath _m_vActorPath; //寻路相关
    private WCGMainAIRef _m_arAiRef; //ai
    private WCGMainAIRef _m_arAttackAiRef; //进攻方ai
    private WCGMainAIRef _m_arDefenceAiRef; //防守方ai
    private EWCGActorOpState _m_eActorOpState; //当前的operation状态
    private bool _m_bIsAIInit; //ai是否初始化

    private WCGActorLogic _m_alLastTarTarget; //上次AI设定的目标,主要在沉默之类的时候使用,主要是AI缓存的目标
    private DLMapPos _m_vAICachePos; //上次AI设定的临时位置,主要在沉默之类的时候使用
    private WCGAINodeRef _m_atLastUseAINode; //上次使用的AI节点

    //可预测相关数据
    private Dictionary<int, int> _m_aValueMap = new Dictionary<int, int>();
    //AI对应的kv值表

    //=构造函数
    public WCGActorAI(WCGActorLogic _actor, WCGMainAIRef _ai, WCGMainAIRef _defenceAi, EWCGActorOpState _defaultOpState)
    {
        _m_alActor = _actor;
        _m_arAttackAiRef = _ai;
        _m_arDefenceAiRef = _defenceAi;
        _m_eActorOpState = _defaultOpState;
        // Only DEFENCE selects the defence AI; every other op state uses the attack AI.
        if (_m_eActorOpState == EWCGActorOpState.DEFENCE)
        {
            _m_arAiRef = _m_arDefenceAiRef;
        }
        else
        {
            _m_arAiRef = _m_arAttackAiRef;
        }

        _m_bIsAIInit = false;

        _m_alLastTarTarget = null;

        // The cache position starts at the actor's birth position.
        _m_vAICachePos = new DLMapPos(_actor.BirthPos);

        _m_vActorPath = new WCGActorPath(_actor);
    }

    //初始化构造函数
    public WCGActorAI(WCGActorLogic _actor, WCGMainAIRef _ai, WCGMainAIRef _defenceAi, EWCGActorOpState _defaultOpState,
        ZALSALIO_010_002_Iner_ActorAIInfo _info)
    {
        _m_alActor = _actor;
        _m_arAttackAiRef = _ai;
        _m_arDefenceAiRef = _defenceAi;
        _m_eActorOpState = _defaultOpState;
        if (_m_eActorOpState == EWCGActorOpState.DEFENCE)
        {
            _m_arAiRef = _m_arDefenceAiRef;
        }
        else
        {
            _m_arAiRef = _m_arAttackAiRef;
        }

        // A restored AI counts as initialized, so initAI will not rerun SearchBegin or the AI's
        // own initAI.
        _m_bIsAIInit = true;
        _m_alLastTarTarget = null;
        _m_vActorPath = new WCGActorPath(_actor);
        _m_vAICachePos = new DLMapPos(_info.getCachePos().getX(), _info.getCachePos().getZ());
        // fromAIInfo returns early when there is no active AI reference, leaving the target, node
        // and values at their defaults.
        fromAIInfo(_info);
    }

    //返回AI的变量值
    public int this[int index]
    {
        get
        {
            int value = 0;
            // On a miss TryGetValue sets value to 0 and the key is not added; for example this[5]
            // on an empty map returns 0.
            _m_aValueMap.TryGetValue(index, out value);
            return value;
        }

        set { _m_aValueMap[index] = value; }
    }

    //获取actor信息
    public WCGActorLogic actor
    {
        get { return _m_alActor; }
    }

    //上次使用的AI节点
    public WCGAINodeRef lastTarNode
    {
        get { return _m_atLastUseAINode; }
    }

    //上次使用的AI节点
    public _AWCGBasicAITar lastTarCond
    {
        get { return _m_atLastUseAINode == null ? null : _m_atLastUseAINode.tarInfo; }
    }

    //获取路径寻路
    public WCGActorPath ActorPath
    {
        get { return _m_vActorPath; }
    }

    //获取嘲讽目标
    public WCGActorLogic tauntTarget
    {
        get { return actor.TauntBuff != null ? actor.TauntBuff.Caster : null; }
    }

    //获取缓存临时位置
    public DLMapPos cachePos
    {
        get { return _m_vAICachePos; }
    }

    //获取opState
    public EWCGActorOpState opState
    {
        get { return _m_eActorOpState; }
    }

    //获取缓存的上次目标
    public WCGActorLogic lastTarTarget
    {
        get
        {
            // A dead cached target is cleared on read, so later reads return null without checking
            // again.
            if (_m_alLastTarTarget != null && _m_alLastTarTarget.IsDeath())
            {
                _m_alLastTarTarget = null;
                return null;
            }

            return _m_alLastTarTarget;
        }
    }

    //重置上次使用目标
    public void resetLastTarget()
    {
        _m_alLastTarTarget = null;
    }

    //设定缓存位置
    public void setCachePos(DLMapPos _pos)
    {
        // Calls set on the existing DLMapPos instead of replacing the reference.
        _m_vAICachePos.set(_pos);
    }

    //设定目标
    public void setLastTarTarget(WCGActorLogic _tarTarget, WCGAINodeRef _node)
    {
        _m_atLastUseAINode = _node;
        _m_alLastTarTarget = _tarTarget;
    }

    //触发定时器
    public void triggerTimer(long _timerId, long _timeline)
    {
        _m_arAiRef.triggerTimer(this, _timerId, _timeline);
    }

    //初始化Ai
    public void initAI(long _timeline)
    {
        if (_m_bIsAIInit)
        {
            return;
        }

        // Runs once per init: the path search starts from the center position, then the AI's own
        // init; a missing reference is logged only when the attack and defence ids differ.
        _m_vActorPath.SearchBegin(actor.CenterPos, false);
        if (_m_arAiRef != null)
        {
            _m_arAiRef.initAI(this, _timeline);
        }
        else if (actor.ActorLevel.defence_ai_id != actor.ActorLevel.aiId)
        {
            Debug.LogError("Can not find attack ai for ai init! actor id: " + actor.ActorRef.id + " aiid: " + actor.ActorLevel.aiId + " def aiid: " + actor.ActorLevel.defence_ai_id);
        }

        // The flag is set even with no AI reference, so init is not retried until SetAI clears it.
        _m_bIsAIInit = true;
    }

    //重新初始化ai
    public void reInitAI(long _timeline)
    {
        if (!_m_bIsAIInit)
        {
            initAI(_timeline);
            return;
        }

        // Unlike initAI, this reruns only the AI's init and does not restart the path search.
        if (_m_arAiRef != null)
        {
            _m_arAiRef.initAI(this, _timeline);
        }
        else if (actor.ActorLevel.defence_ai_id != actor.ActorLevel.aiId)
        {
            Debug.LogError("Can not find attack ai for ai init! actor id: " + actor.ActorRef.id + " aiid: " + actor.ActorLevel.aiId + " def aiid: " + actor.ActorLevel.defence_ai_id);
        }
    }

    //设定OpState
    public void setOpState(EWCGActorOpState _opState, long _timeline)
    {
        // Setting the same op state returns early, with no AI switch and no reinit.
        if (_m_eActorOpState == _opState)
        {
            return;
        }

        _m_eActorOpState = _opState;
        if (_m_eActorOpState == EWCGActorOpState.DEFENCE)
        {
            _m_arAiRef = _m_arDefenceAiRef;
        }
        else
        {
            _m_arAiRef = _m_arAttackAiRef;
        }

        reInitAI(_timeline);
    }

    //ai
    public void Tick(long _timeLine)
    {
        try
        {
            initAI(_timeLine);
            // Initialization happens on every tick regardless, but AI decisions are made only
            // while the actor is idle; other states are left to the state machine.
            if (_m_alActor.StateMechine._m_sCurState.State != EWCGActorState.IDLE)
            {
                return;
            }

            if (_m_arAiRef != null)
            {
                _m_arAiRef.dealAI(this, _timeLine);
            }

        }
        catch (Exception ex)
        {
            // Exceptions from init or dealAI are logged and not rethrown, so Tick returns
            // normally.
            if (_m_arAiRef != null)
            {
                Debug.LogError("ai配置错误: " + _m_alActor.ActorLevel.aiId);
            }


            Debug.LogException(ex);
        }
    }

    public void SetAI(WCGMainAIRef _ai)
    {
        // Only the active reference changes; a later change of op state swaps the attack or
        // defence reference back in. Clearing the flag makes the next Tick run initAI, including
        // SearchBegin.
        _m_arAiRef = _ai;
        _m_bIsAIInit = false;
    }

    //无用
    public void discard()
    {
    }

    public override string ToString()
    {
        List<string> list = new List<string>();
        foreach (var pair in _m_aValueMap)
        {
            list.Add(pair.Key + "->" + pair.Value);
        }

        // Sorting makes the text independent of dictionary order, for example "10->1:2->3".
        list.Sort();
        return string.Join(":", list.ToArray());

    }


    //转出ai信息
    public ZALSALIO_010_002_Iner_ActorAIInfo toAIInfo()
    {
        ZALSALIO_010_002_Iner_ActorAIInfo info = new ZALSALIO_010_002_Iner_ActorAIInfo();
        // 0 stands for none for both the target sid and the node serialize; fromAIInfo turns 0
        // back into null.
        info.setLastTargetSid(_m_alLastTarTarget != null ? _m_alLastTarTarget.Sid : 0);
        info.setLastUseAINodeSerialize(_m_atLastUseAINode != null ? _m_atLastUseAINode.serialize : 0);
        info.setAiPathInfo(_m_vActorPath.toAIPathInfo());
        // The values are added to the list that getAiValueList returns.
        List<ZALSALIO_010_002_Iner_ActorAIValueInfo> list = info.getAiValueList();
        foreach (var pair in _m_aValueMap)
        {
            ZALSALIO_010_002_Iner_ActorAIValueInfo valueInfo = new ZALSALIO_010_002_Iner_ActorAIValueInfo();
            valueInfo.setKey(pair.Key);
            valueInfo.setValue(pair.Value);
            list.Add(valueInfo);
        }

        return info;
    }

    //转入ai信息
    public void fromAIInfo(ZALSALIO_010_002_Iner_ActorAIInfo _info)
    {
        if (_m_arAiRef == null)
        {
            return;
        }

        _m_alLastTarTarget = _info.getLastTargetSid() == 0
            ? null
            : _m_alActor.BelongTeam.BattleMgr.GetActor(_info.getLastTargetSid());
        _m_atLastUseAINode = _info.getLastUseAINodeSerialize() == 0
            ? null
            : _m_arAiRef.findNode(_info.getLastUseAINodeSerialize());
        _m_vActorPath.fromAIPathInfo(_info.getAiPathInfo());
        // Restoring merges into the existing map: keys missing from the info keep their previous
        // values.
        for (int i = 0; i < _info.getAiValueList().Count; i++)
        {
            var valueInfo = _info.getAiValueList()[i];
            _m_aValueMap[valueInfo.getKey()] = valueInfo.getValue();
        }
    }
}
