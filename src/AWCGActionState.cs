using System;
using UnityEngine;
 
/// <summary>
/// Action/State基类
/// </summary>
public abstract class AWCGActionState
{
    /// <summary>
    /// 序列化序号
    /// </summary>
    private long _m_lSerialize;
    /// <summary>
    /// 状态开始时间
    /// </summary>
    private long _m_lBeginTime;
    /// <summary>
    /// 状态所在的Actor
    /// </summary>
    public WCGActorLogic _m_alActor;

    /// <summary>
    /// Action/State类型
    /// </summary>
    public abstract EWCGActorState State { get; }

    /// <summary>
    /// Action/State退出
    /// </summary>
    /// <param name="_timeline">退出时间</param>
    public abstract void _onExit(long _timeline);

    /// <summary>
    /// Action/State进入
    /// </summary>
    /// <param name="_timeline">进入时间</param>
    public abstract void _onEnter(long _timeline);

    /// <summary>
    /// 当前Action/State是否允许进入后置Action/State
    /// </summary>
    /// <param name="_state">将要进入的后置Action/State</param>
    /// <returns>true表示可以进入,false表示不可以进入</returns>
    public abstract bool canEnterState(AWCGActionState _state);

    /// <summary>
    /// 检查Action/State状态
    /// </summary>
    /// <param name="_timeline">检查时间轴</param>
    /// <returns>自行结束时返回下一个Action/State的指针,否则返回null</returns>
    public abstract AWCGActionState CheckState(long _timeline);

    /// <summary>
    /// 序列化动作数据
    /// </summary>
    /// <returns>返回该动作产生的序列化数据</returns>
    public abstract byte[] toByteBuff();

    /// <summary>
    /// 构造数据
    /// </summary>
    /// <param name="_actor">所属Actor指针</param>
    /// <param name="_beginTime">状态开始时间</param>
    protected AWCGActionState(WCGActorLogic _actor, long _beginTime)
    {
        _m_alActor = _actor;
        _m_lBeginTime = _beginTime;
        // Draws a number from the battle manager reached through the actor's team, so _actor, its
        // BelongTeam and its BattleMgr must be non-null or construction throws.
        _m_lSerialize = _m_alActor.BelongTeam.BattleMgr.GetActionSerialize();
    }

    /// <summary>
    /// 构造数据
    /// </summary>
    /// <param name="_actor">所属Actor指针</param>
    /// <param name="_beginTime">开始时间</param>
    /// <param name="_serialize">起始序号(替换序号)</param>
    protected AWCGActionState(WCGActorLogic _actor, long _beginTime, long _serialize)
    {
        _m_alActor = _actor;
        _m_lBeginTime = _beginTime;
        // The given number is kept as is and none is drawn from the battle manager, so a
        // replacement can carry the number of the state it replaces.
        _m_lSerialize = _serialize;
    }

    /// <summary>
    /// 序列化序号
    /// </summary>
    public long Serialize
    {
        get
        {
            return _m_lSerialize;
        }
    }

    /// <summary>
    /// 状态开始时间
    /// </summary>
    public long BeginTime
    {
        get
        {
            return _m_lBeginTime;
        }
    }

    /// <summary>
    /// Action/State进入并记录日志
    /// </summary>
    /// <param name="_timeline">进入时间</param>
    public void OnEnter(long _timeline)
    {
        // The subclass hook runs first, so the log entry is written only if _onEnter returns
        // without throwing.
        _onEnter(_timeline);
        ActorInfoLog.AddLog(
            _timeline,
            _m_alActor,
            ActorInfoLog.LogType.ACTION);
    }

    /// <summary>
    /// Action/State退出
    /// </summary>
    /// <param name="_timeline">退出时间</param>
    public void OnExit(long _timeline)
    {
        // Unlike OnEnter, exit adds no entry to the activity log.
        _onExit(_timeline);
    }
}
