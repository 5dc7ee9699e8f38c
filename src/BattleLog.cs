/*
 * Defines battle log entries, each holding the battle timeline value it was created with and
 * building its text only when GetLog is called. The abstract BattleLog stores the timeline, and
 * each subclass stores the objects to report: actors, effect info, a map position, an AI trigger,
 * a command, or a plain string. Because actors are kept by reference, their values are read when
 * the text is built, not when the entry was made. Each static AddLog first returns early when the
 * main camera's showDebug setting is off. ActorInfoLog and CommandLog then pass a new entry to
 * WCGSingleton<WCGBattleLogMgr>.instance.AddLog.
 */
using UnityEngine;



/// <summary>
/// Reports the caster and target id and Sid, then the effect's target_type, effect_type and
/// effect_info_str. GetLog dereferences caster, target and effect info, so none of them may be
/// null.
/// </summary>
public class EffectLog : BattleLog
{
    WCGActorLogic _m_sCaster;
    WCGActorLogic _m_sTarget;
    WCGEffectSerializeInfo _m_sEffectInfo;

    public EffectLog(long _timeline, WCGActorLogic _caster, WCGActorLogic _target, WCGEffectSerializeInfo _effectInfo) : base(_timeline)
    {
        _m_sEffectInfo = _effectInfo;
        _m_sCaster = _caster;
        _m_sTarget = _target;
    }


    public static void AddLog(long _timeline, WCGActorLogic _caster, WCGActorLogic _target, WCGEffectSerializeInfo _effectInfo)
    {
        if (!WCGSingleton<WCGGame>.instance.mainCamera.wcgGameSetting.showDebug)
        {
            return;
        }
   }

    public override string GetLog()
    {
        return string.Format("单位id:{0},sid:{1} 对 单位id:{2},sid:{3} 目标 {4} 释放效果:{5}  信息:{6}",
            _m_sCaster.ActorRef.id, _m_sCaster.Sid, _m_sTarget.ActorRef.id, _m_sTarget.Sid, _m_sEffectInfo.target_type, _m_sEffectInfo.effect_type, _m_sEffectInfo.effect_info_str);
    }
}

/// <summary>
/// Like EffectLog, but the target is a map position, and only its x and z are written.
/// </summary>
public class PosEffectLog : BattleLog
{
    WCGActorLogic _m_sCaster;
    DLMapPos _m_vTargetPos;
    WCGPosEffectSerializeInfo _m_sEffectInfo;

    public PosEffectLog(long _timeline, WCGActorLogic _caster, DLMapPos _targetPos, WCGPosEffectSerializeInfo _effectInfo) : base(_timeline)
    {
        _m_sEffectInfo = _effectInfo;
        _m_sCaster = _caster;
        _m_vTargetPos = _targetPos;
    }


    public static void AddLog(long _timeline, WCGActorLogic _caster, DLMapPos _targetPos, WCGPosEffectSerializeInfo _effectInfo)
    {
        if (!WCGSingleton<WCGGame>.instance.mainCamera.wcgGameSetting.showDebug)
        {
            return;
        }
    }

    public override string GetLog()
    {
        return string.Format("单位id:{0},sid:{1} 对 位置:{2}-{3}, 释放效果:{4}  信息:{5}",
            _m_sCaster.ActorRef.id, _m_sCaster.Sid, _m_vTargetPos.x, _m_vTargetPos.z, _m_sEffectInfo.effect_type, _m_sEffectInfo.effect_info_str);
    }
}

/// <summary>
/// Reports the actor's ActorRef.id and the trigger's triggerType. Both are read when GetLog runs.
/// </summary>
public class TriggerLog : BattleLog
{
    WCGActorLogic _m_aActor;
    _AWCGBasicAITrigger _m_sTriggerInfo;

    public TriggerLog(long _timeline, WCGActorLogic _actor, _AWCGBasicAITrigger _trigger) : base(_timeline)
    {
        _m_aActor = _actor;
        _m_sTriggerInfo = _trigger;
    }

    public static void AddLog(long _timeline, WCGActorLogic _actor, _AWCGBasicAITrigger _trigger)
    {
        if (!WCGSingleton<WCGGame>.instance.mainCamera.wcgGameSetting.showDebug)
        {
            return;
        }
    }


    public override string GetLog()
    {
        return string.Format("单位 {0} 执行ai trigger: {1}",
           _m_aActor.ActorRef.id, _m_sTriggerInfo.triggerType);
    }
}

/// <summary>
/// The text is fixed at construction and returned unchanged by GetLog.
/// </summary>
public class StringLog : BattleLog
{
    string _m_sLog;

    public StringLog(long _timeline, string _log) : base(_timeline)
    {

        _m_sLog = _log;
    }


    public static void AddLog(long _timeline, string _log)
    {
        if (!WCGSingleton<WCGGame>.instance.mainCamera.wcgGameSetting.showDebug)
        {
            return;
        }
   }

    public override string GetLog()
    {
        return _m_sLog;
    }
}

/// <summary>
/// One entry of the battle log (WCGBattleLogMgr): the battle time it happened at and its text.
/// </summary>
public abstract class BattleLog
{
    /// <summary>
    /// Set once by the constructor and exposed read-only through Timeline.
    /// </summary>
    private long _m_lTimeline;

    public long Timeline { get { return _m_lTimeline; } }

    protected BattleLog(long _timeline)
    {
        _m_lTimeline = _timeline;
    }

    public abstract string GetLog();
}

public class ActorInfoLog : BattleLog
{
    /// <summary>
    /// The member name is written into the log text through string.Format, so renaming a member
    /// changes the output.
    /// </summary>
    public enum LogType
    {
        INFO,
        ACTION,
        POSITION,
        DODGE,
        CRIT,
        PARRY,
        SHIELD,
    }

    WCGActorLogic _m_sActor;
    WCGActorLogic _m_sCaster;
    LogType _m_eType;

    public ActorInfoLog(long _timeline, WCGActorLogic _actor, WCGActorLogic _caster, LogType _type) : base(_timeline)
    {
        _m_sActor = _actor;
        _m_sCaster = _caster;
        _m_eType = _type;
    }

    /// <summary>
    /// Passes a null caster, which sends GetLog down its caster-less branch.
    /// </summary>
    public static void AddLog(long _timeline, WCGActorLogic _actor, LogType _type)
    {
        AddLog(_timeline, _actor, null, _type);
    }

    public static void AddLog(long _timeline, WCGActorLogic _actor, WCGActorLogic _caster, LogType _type)
    {
        if (!WCGSingleton<WCGGame>.instance.mainCamera.wcgGameSetting.showDebug)
        {
            return;
        }
        WCGSingleton<WCGBattleLogMgr>.instance.AddLog(new ActorInfoLog(_timeline, _actor, _caster, _type));
    }

    public override string GetLog()
    {
        // Without a caster, the line shows the actor's CenterPos; with one, the caster's id and
        // Sid are shown instead. HP uses F2, so 87.5 prints as "87.50".
        if (_m_sCaster == null)
        {
            return string.Format("单位id:{0},sid:{1} {2} 位置:{3} 当前血量:{4:F2}", _m_sActor.ActorRef.id, _m_sActor.Sid, _m_eType, _m_sActor.CenterPos, _m_sActor.valueMgr.HP);
        }
        return string.Format("单位id:{0},sid:{1} 受 单位id:{2},sid:{3} {4} 当前血量:{5:F2}",
            _m_sActor.ActorRef.id, _m_sActor.Sid, _m_sCaster.ActorRef.id, _m_sCaster.Sid, _m_eType, _m_sActor.valueMgr.HP);
    }
}

public class CommandLog : BattleLog
{
    _ABasicCommand _m_cCommand;

    /// <summary>
    /// The timeline is read from the command itself, so the command must not be null.
    /// </summary>
    public CommandLog(_ABasicCommand _command) : base(_command.Timeline)
    {
        _m_cCommand = _command;
    }

    public static void AddLog(_ABasicCommand _command)
    {
        if (!WCGSingleton<WCGGame>.instance.mainCamera.wcgGameSetting.showDebug)
        {
            return;
        }
        WCGSingleton<WCGBattleLogMgr>.instance.AddLog(new CommandLog(_command));
    }

    public override string GetLog()
    {
        return "执行命令:" + _m_cCommand.CommandType;
    }
}
