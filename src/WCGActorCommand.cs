/*
 * Defines timed battle commands that become due once the battle timeline reaches their Timeline
 * value. Each command can be written to a byte buffer and rebuilt from one, so a pending queue can
 * be saved and restored. ActiveSkillCommand carries out one cast of an active skill: it plays sfx,
 * fires skill triggers, spawns a bullet and hands its effect lists to EffectCommand or
 * PosEffectCommand. EffectCommand applies a list of configured effects to the actors found around
 * a chosen center, either at once or later through a pooled instance queued in the battle manager.
 * New takes references on the actors a command points at and Delete releases them.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
/// <summary>
/// Timeline is the battle time in milliseconds at which the command becomes due. The command
/// manager keeps its queue sorted by it and compares it with the current tick time.
/// </summary>
public abstract class _ABasicCommand
{
    private long _m_lTimeLine = 0;

    public long Timeline { get { return _m_lTimeLine; } }
    public abstract EWCGCommandType CommandType { get; }


    /// <summary>
    /// Lets pooled subclasses such as EffectCommand move an existing instance to a new due time
    /// when it is reused.
    /// </summary>
    protected void _resetTimeLine(long _timeline)
    {
        _m_lTimeLine = _timeline;
    }

    /// <summary>
    /// Applies the command to the battle. _timeLineMS is the tick time at which it actually runs,
    /// which can be somewhat later than Timeline.
    /// </summary>
    public abstract void Do(WCGBattleMgr _mgr, long _timeLineMS);
    /// <summary>
    /// Serializes the fields the matching buffer constructor or setInfo needs to rebuild the
    /// command. The manager stores Timeline and CommandType next to these bytes, so neither is part
    /// of the buffer.
    /// </summary>
    public abstract byte[] toByteBuff();


    public _ABasicCommand(long _startTimeMS)
    {
        _m_lTimeLine = _startTimeMS;
    }

    /// <summary>
    /// The manager calls New when the command is queued and Delete after it has run. Subclasses use
    /// the pair to keep referenced actors counted while the command waits.
    /// </summary>
    public virtual void New()
    {

    }

    public virtual void Delete()
    {

    }
}

/// <summary>
/// One queued activation of an actor's active skill, identified by the caster's sid and the state
/// serial number it was issued under.
/// </summary>
public class ActiveSkillCommand : _ABasicCommand
{

    private long _m_sActorSid = 0;
    private WCGSkillLevelObj _m_sSkillLevel;
    private WCGSkillActiveEffectGroup _m_egGroupInfo;
    private _AWCGAIBasicTarInfo _m_sTarget;
    /// <summary>
    /// Serial number of the caster's current state when the command was created; Do compares it
    /// with the state at run time.
    /// </summary>
    private long _m_lSerialize;

    public ActiveSkillCommand(long _actorSid, _AWCGAIBasicTarInfo _target, WCGSkillLevelObj _skillLevel, WCGSkillActiveEffectGroup _effectGroup, long _serialize, long _startTimeMS) : base(_startTimeMS)
    {
        this._m_sActorSid = _actorSid;
        this._m_sSkillLevel = _skillLevel;
        this._m_egGroupInfo = _effectGroup;
        this._m_sTarget = _target;
        this._m_lSerialize = _serialize;
    }
    /// <summary>
    /// Rebuilds the command from toByteBuff output in the written order: sid, skill id, level,
    /// effect group id, length-prefixed target block, serial. The skill id and level are resolved
    /// through the shared skill table, so that table must already be loaded. C# evaluates the
    /// getRef argument before the getLevelInfo argument, which keeps the id read ahead of the
    /// level.
    /// </summary>
    public ActiveSkillCommand(WCGBattleMgr _mgr, long _startTimeMS, byte[] _buff) : base(_startTimeMS)
    {
        ALBasicProtocolPack.ALProtocolBuf buf = new ALBasicProtocolPack.ALProtocolBuf(_buff);
        _m_sActorSid = buf.getLong();
        _m_sSkillLevel = WCGSingleton<WCGRefCoreMgr>.instance.skillMap.getRef(buf.getLong()).getLevelInfo(buf.getInt());
        _m_egGroupInfo = _m_sSkillLevel.getActiveEffectGroupByGroupId(buf.getInt());
        this._m_sTarget = _AWCGAIBasicTarInfo.readTarInfo(_mgr, buf.getByteBuffer());
        _m_lSerialize = buf.getLong();
    }

    public override EWCGCommandType CommandType
    {
        get { return EWCGCommandType.ACTIVE_SKILL; }
    }

    /// <summary>
    /// Holds a reference on the target actor while the command is queued, and Delete drops it
    /// again. Position-only targets have no instance and take no reference.
    /// </summary>
    public override void New()
    {
        if (_m_sTarget.tarInstance != null)
        {
            _m_sTarget.tarInstance.AddReference();
        }
    }

    public override void Delete()
    {
        if (_m_sTarget.tarInstance != null)
        {
            _m_sTarget.tarInstance.DelReference();
        }
    }

    /// <summary>
    /// The cast happens only if the caster still exists and its current state has the serial
    /// recorded at creation. A different serial, a missing group or a null pick from the group ends
    /// the command with nothing done.
    /// </summary>
    public override void Do(WCGBattleMgr _mgr, long _timeLineMS)
    {
        WCGActorLogic la = _mgr.GetActor(this._m_sActorSid);

        if (la == null || la.StateMechine._m_sCurState.Serialize != _m_lSerialize)
        {
            return;
        }

        if (_m_egGroupInfo == null)
        {
            return;
        }
        // The group picks one effect variant, with the manager and tick time passed in for the
        // choice.
        WCGSkillActiveEffect info = _m_egGroupInfo.getRndItem(_mgr, _timeLineMS);
        if (info == null)
        {
            return;
        }
        // Self sfx play on the caster and target sfx at the target's view position, before any
        // trigger or effect logic runs.
        for (int i = 0; i < info.self_sfx_id.Count; i++)
        {
            WCGPlayActorSfxMonoTask.dealAction(la, info.self_sfx_id[i]);
        }

        for (int i = 0; i < info.target_sfx_Id.Count; i++)
        {
            WCGPlayTimerSfxMonoTask.dealAction(_m_sTarget.tarViewPos, info.target_sfx_Id[i]);
        }

        // SKILL_T fires for every cast that gets this far. ATK_SUC also fires only when this skill
        // is the caster's configured attack skill.
        la.Trigger(EWCGSkillTriggerType.SKILL_T, _m_sTarget, _timeLineMS);
        if (_m_sSkillLevel.id == la.ActorLevel.attackSkillId)
            la.Trigger(EWCGSkillTriggerType.ATK_SUC, _m_sTarget, _timeLineMS);
        // A bullet_id of 0 or less means the variant spawns no bullet.
        if (info.bullet_id > 0)
        {
            _mgr.CreateBullet(info.bullet_id, la, _m_sTarget, _timeLineMS);
        }

        // Actor effects and ground-position effects each go through their own dealEffectList. That
        // call runs them now or queues them when the configured delay is positive.
        if (info.active_effect_list.Count > 0)
            EffectCommand.dealEffectList(la, _m_sTarget, info.active_effect_list, info.active_effect_delay_time, _timeLineMS);

        if (info.active_pos_effect_list.Count > 0)
            PosEffectCommand.dealEffectList(la, _m_sTarget.tarPos, info.active_pos_effect_list, null, info.active_pos_effect_delay_time, _timeLineMS);
    }

    public override string ToString()
    {
        return string.Format("主动技能  技能id:{0}; 技能信息:({1}); 释放者,sid:{2}; 目标:({3}); 序列号:{4}", _m_sSkillLevel.id, _m_egGroupInfo.ToString(),
            _m_sActorSid, _m_sTarget.ToString(), _m_lSerialize);
    }

    /// <summary>
    /// The size is 8 (sid) + 8 (skill id) + 4 (level) + 4 (group id) + a 4-byte length plus the
    /// target bytes + 8 (serial). A 10-byte target block gives 42 bytes. The write order must match
    /// the buffer constructor.
    /// </summary>
    public override byte[] toByteBuff()
    {
        byte[] tarBuff = _m_sTarget.toTarInfo().makePackage();
        ALBasicProtocolPack.ALProtocolBuf buf = ALBasicProtocolPack.ALProtocolBuf.allocate(8 + 8 + 4 + 4 + (4 + tarBuff.Length) + 8);
        buf.putLong(this._m_sActorSid);
        buf.putLong(_m_sSkillLevel.id);
        buf.putInt(_m_sSkillLevel.level);
        buf.putInt(_m_egGroupInfo.group_id);
        buf.putByteBuffer(tarBuff);
        buf.putLong(_m_lSerialize);
        return buf.getBuf();
    }
}



/// <summary>
/// Applies a list of effect ids from one caster to the actors around a center. Instances come from
/// the battle manager's effectComCache. Positions are captured at setInfo, so delayed effects can
/// use where the caster and target stood when the effects were issued.
/// </summary>
public class EffectCommand : _ABasicCommand
{

    private WCGActorLogic _m_sActor;
    private List<long> _m_lEffectList;
    private _AWCGAIBasicTarInfo _m_aTarget;
    private WCGEffectVariableInfo _m_viVariableInfo;
    /// <summary>
    /// _m_vPos and _m_vTargetPos hold the caster's center and the target's position as of setInfo.
    /// The view positions are their display-space counterparts.
    /// </summary>
    private DLMapPos _m_vPos;
    private DLMapPos _m_vTargetPos;
    private Vector3 _m_vViewPos;
    private Vector3 _m_vTargetViewPos;

    /// <summary>
    /// The constructor takes no arguments so the pool can create blank instances; setInfo fills
    /// them in before use.
    /// </summary>
    public EffectCommand() : base(0)
    {
        _m_sActor = null;
        _m_lEffectList = null;
        _m_vPos = new DLMapPos();
        _m_vViewPos = Vector3.zero;
        _m_aTarget = null;
        _m_vTargetPos = new DLMapPos();
        _m_vTargetViewPos = Vector3.zero;
    }

    public override EWCGCommandType CommandType
    {
        get { return EWCGCommandType.EFFECT; }
    }


    public static void dealEffectList(WCGActorLogic _caster, _AWCGAIBasicTarInfo _target, List<long> _effectList, long _delayTimeMS, long _timeline)
    {
        dealEffectList(_caster, _target, _effectList, null, _delayTimeMS, _timeline);
    }

    /// <summary>
    /// Nothing happens without a caster or with an empty list. A delay of zero or less runs the
    /// effects immediately. Otherwise a pooled command is made due at _timeline + _delayTimeMS, so
    /// a cast at 5000 with a 300 ms delay runs at 5300; the current time is passed as the second
    /// argument to AddCommand.
    /// </summary>
    public static void dealEffectList(WCGActorLogic _caster, _AWCGAIBasicTarInfo _target, List<long> _effectList, WCGEffectVariableInfo _variableInfo, long _delayTimeMS, long _timeline)
    {
        if (_caster == null || _effectList == null || _effectList.Count <= 0)
            return;
        if (_delayTimeMS <= 0)
        {
            directDealEffectList(_caster, _target, _effectList, _variableInfo, _timeline);
        }
        else
        {
            EffectCommand command = _caster.BelongTeam.BattleMgr.cacheMgr.effectComCache.popItem();
            command.setInfo(_caster, _target, _effectList, _variableInfo, _timeline + _delayTimeMS);
            _caster.BelongTeam.BattleMgr.AddCommand(command, _timeline);
        }
    }


    public static void directDealEffectList(WCGActorLogic _caster, _AWCGAIBasicTarInfo _target, List<long> _effectList, long _timeline)
    {
        directDealEffectList(_caster, _target, _effectList, null, _timeline);
    }


    /// <summary>
    /// Runs the effects synchronously through a pooled command and returns it to the pool in
    /// finally, so a throwing effect still gives the instance back. This path calls neither New nor
    /// Delete, so no actor references are taken.
    /// </summary>
    public static void directDealEffectList(WCGActorLogic _caster, _AWCGAIBasicTarInfo _target, List<long> _effectList, WCGEffectVariableInfo _variableInfo, long _timeline)
    {
        if (_caster == null || _effectList == null || _effectList.Count <= 0)
            return;
        EffectCommand command = _caster.BelongTeam.BattleMgr.cacheMgr.effectComCache.popItem();
        try
        {
            command.setInfo(_caster, _target, _effectList, _variableInfo, _timeline);
            command.Do(_caster.BelongTeam.BattleMgr, _timeline);
        }
        finally
        {
            _caster.BelongTeam.BattleMgr.cacheMgr.effectComCache.pushBackCacheItem(command);
        }
    }

    /// <summary>
    /// Clears the instance for reuse. It zeroes the existing position objects in place and returns
    /// any variable info to its cache.
    /// </summary>
    public void reset()
    {
        _resetTimeLine(0);
        _m_sActor = null;
        _m_lEffectList = null;
        _m_vPos.set(0, 0);
        _m_vViewPos = Vector3.zero;
        _m_aTarget = null;
        _m_vTargetPos.set(0, 0);
        _m_vTargetViewPos = Vector3.zero;
        if (_m_viVariableInfo != null)
        {
            WCGSingleton<WCGEffectVariableCache>.instance.pushBackCacheItem(_m_viVariableInfo);
            _m_viVariableInfo = null;
        }
    }

    /// <summary>
    /// Works like reset, except that fresh DLMapPos objects replace the old ones, so anything still
    /// holding the old objects keeps their values.
    /// </summary>
    public void discard()
    {
        _resetTimeLine(0);
        _m_sActor = null;
        _m_lEffectList = null;
        _m_vPos = new DLMapPos();
        _m_vViewPos = Vector3.zero;
        _m_aTarget = null;
        _m_vTargetPos = new DLMapPos();
        _m_vTargetViewPos = Vector3.zero;
        if (_m_viVariableInfo != null)
        {
            WCGSingleton<WCGEffectVariableCache>.instance.pushBackCacheItem(_m_viVariableInfo);
            _m_viVariableInfo = null;
        }
    }


    /// <summary>
    /// Fills a pooled command for a caster and target known now. Positions are written into this
    /// command's own DLMapPos objects rather than kept by reference. Each call takes a new variable
    /// info from its cache and fills it from _variableInfo; reset or discard returns it.
    /// </summary>
    public void setInfo(WCGActorLogic _caster, _AWCGAIBasicTarInfo _target, List<long> _effectList, WCGEffectVariableInfo _variableInfo, long _startTimeMS)
    {
        _resetTimeLine(_startTimeMS);
        _m_sActor = _caster;
        _m_lEffectList = _effectList;
        _m_vPos.set(_caster.CenterPos);
        _m_vViewPos = _caster.ViewPos;
        _m_aTarget = _target;
        _m_vTargetPos.set(_target.tarPos);
        _m_vTargetViewPos = _target.tarViewPos;
        _m_viVariableInfo = WCGSingleton<WCGEffectVariableCache>.instance.popItem();
        _m_viVariableInfo.setInfo(_variableInfo);
    }

    /// <summary>
    /// Rebuilds the command from EffectCommand.toByteBuff output in the written order: caster sid,
    /// a short count and that many effect ids, target block, caster x and z, target x and z,
    /// variable info. The effect list is a new list here.
    /// </summary>
    public void setInfo(WCGBattleMgr _mgr, long _startTimeMS, byte[] _buff)
    {
        _resetTimeLine(_startTimeMS);
        ALBasicProtocolPack.ALProtocolBuf buf = new ALBasicProtocolPack.ALProtocolBuf(_buff);
        _m_sActor = _mgr.GetActor(buf.getLong());
        _m_lEffectList = new List<long>();
        short effectCount = buf.getShort();
        for (int i = 0; i < effectCount; i++)
        {
            _m_lEffectList.Add(buf.getLong());
        }
        _m_aTarget = _AWCGAIBasicTarInfo.readTarInfo(_mgr, buf.getByteBuffer());
        _m_vPos.set(buf.getInt(), buf.getInt());
        _m_vTargetPos.set(buf.getInt(), buf.getInt());

        // Only map coordinates are stored, so view positions are rebuilt from them. The target's
        // height comes from the map scaled by 1/100, so a point height of 250 gives y = 2.5.
        _m_vViewPos = _m_vPos.ToVector3();
        _m_vTargetViewPos = _m_vTargetPos.ToVector3();
        _m_vTargetViewPos.y = _mgr.Map.getPointHeight(_m_vTargetPos) / 100f;
        _m_viVariableInfo = WCGEffectVariableInfo.fromBuffer(buf);
    }

    private static System.Converter<long, string> longToString = delegate(long x) { return x.ToString(); };
    /// <summary>
    /// References the caster and any target instance for as long as the command stays queued.
    /// </summary>
    public override void New()
    {
        _m_sActor.AddReference();

        if (_m_aTarget.tarInstance != null)
        {
            _m_aTarget.tarInstance.AddReference();
        }
    }

    /// <summary>
    /// Releases the references taken in New and then puts this instance back into the effect
    /// command pool, so the command must not be used after Delete.
    /// </summary>
    public override void Delete()
    {
        _m_sActor.DelReference();
        if (_m_aTarget.tarInstance != null)
        {
            _m_aTarget.tarInstance.DelReference();
        }
        _m_sActor.BelongTeam.BattleMgr.cacheMgr.effectComCache.pushBackCacheItem(this);
    }

    /// <summary>
    /// Handles each effect id in turn. It looks the effect up, chooses a center and facing from
    /// range_pos, plays the effect's sfx, then collects and filters actors around the center and
    /// applies the effect to them. A missing effect id is logged and skipped, and the rest of the
    /// list still runs.
    /// </summary>
    public override void Do(WCGBattleMgr _mgr, long _timeLine)
    {
        if (_m_lEffectList == null)
        {
            return;
        }

        WCGEffectRefObj item = null;
        for (int j = 0; j < _m_lEffectList.Count; j++)
        {
            item = WCGSingleton<WCGRefCoreMgr>.instance.effectMap.getRef(_m_lEffectList[j]);
            if (item == null)
            {
                UnityEngine.Debug.LogError("对应的效果没有找到id:" + _m_lEffectList[j]);

                continue;
            }
            // _center defaults to the target's current position and _forward to the caster's
            // facing. Each range_pos branch may replace both.
            DLMapPos _center = _m_aTarget.tarPos;
            WCGSfxRefObj temp = null;
            DLMapPos _forward = _m_sActor.Forward;
            // INS centers on the caster's current position, so _forward stays the caster's facing.
            if (item.range_pos == EWCGEffectRangeSelectPos.INS)
            {
                _center = _m_sActor.CenterPos;
                if (!_m_sActor.CenterPos.equals(_center))
                {
                    _forward = _center - _m_sActor.CenterPos;
                }
                for (int i = 0; i < item.sfx_id.Count; i++)
                {
                    temp = WCGSingleton<WCGRefCoreMgr>.instance.sfxMap.getRef(item.sfx_id[i]);
                    if (temp == null)
                    {
                        continue;
                    }
                    // Only non-SINGLE ranges with a 3D model sfx pass the facing as a direction;
                    // every other sfx plays without one. The same rule holds in each branch below.
                    if (item.range_type != EWCGEffectRangeType.SINGLE && temp.sfx_type == EWCGModelType.MODEL_3D)
                    {
                        WCGPlayActorSfxMonoTask.dealAction(_m_sActor, temp, _forward.ToVector3());
                    }
                    else
                    {
                        WCGPlayActorSfxMonoTask.dealAction(_m_sActor, temp);
                    }
                }
            }
            else if (item.range_pos == EWCGEffectRangeSelectPos.INS_POS)
            {
                // INS_POS centers on the caster position saved at setInfo and plays sfx at the
                // saved view position, not on the caster.
                _center = _m_vPos;
                if (!_m_sActor.CenterPos.equals(_center))
                {
                    _forward = _center - _m_sActor.CenterPos;
                }
                for (int i = 0; i < item.sfx_id.Count; i++)
                {
                    temp = WCGSingleton<WCGRefCoreMgr>.instance.sfxMap.getRef(item.sfx_id[i]);
                    if (temp == null)
                    {
                        continue;
                    }
                    if (item.range_type != EWCGEffectRangeType.SINGLE && temp.sfx_type == EWCGModelType.MODEL_3D)
                        WCGPlayTimerSfxMonoTask.dealAction(_m_vViewPos, temp, _forward.ToVector3());
                    else
                    {
                        WCGPlayTimerSfxMonoTask.dealAction(_m_vViewPos, temp);
                    }
                }
            }
            else if (item.range_pos == EWCGEffectRangeSelectPos.TAR)
            {
                // TAR uses the target's current position. Sfx attach to the target actor when
                // there is one and otherwise play at the target's view position.
                _center = _m_aTarget.tarPos;
                if (!_m_sActor.CenterPos.equals(_center))
                {
                    // The facing becomes the center minus the caster's center: a caster at (0,0)
                    // and a center at (300,400) give (300,400). When the two coincide, the
                    // caster's own facing is kept.
                    _forward = _center - _m_sActor.CenterPos;
                }
                if (_m_aTarget.tarInstance != null)
                {
                    for (int i = 0; i < item.sfx_id.Count; i++)
                    {
                        temp = WCGSingleton<WCGRefCoreMgr>.instance.sfxMap.getRef(item.sfx_id[i]);
                        if (temp == null)
                        {
                            continue;
                        }
                        if (item.range_type != EWCGEffectRangeType.SINGLE && temp.sfx_type == EWCGModelType.MODEL_3D)
                            WCGPlayActorSfxMonoTask.dealAction(_m_sActor, _m_aTarget.tarInstance, temp, _forward.ToVector3());
                        else
                        {
                            WCGPlayActorSfxMonoTask.dealAction(_m_sActor, _m_aTarget.tarInstance, temp);
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < item.sfx_id.Count; i++)
                    {
                        temp = WCGSingleton<WCGRefCoreMgr>.instance.sfxMap.getRef(item.sfx_id[i]);
                        if (temp == null)
                        {
                            continue;
                        }
                        if (item.range_type != EWCGEffectRangeType.SINGLE && temp.sfx_type == EWCGModelType.MODEL_3D)
                            WCGPlayTimerSfxMonoTask.dealAction(_m_aTarget.tarViewPos, temp, _forward.ToVector3());
                        else
                            WCGPlayTimerSfxMonoTask.dealAction(_m_aTarget.tarViewPos, temp);
                    }
                }
            }
            else if (item.range_pos == EWCGEffectRangeSelectPos.TAR_POS)
            {
                // TAR_POS uses the target position saved at setInfo and the matching saved view
                // position.
                _center = _m_vTargetPos;
                if (!_m_sActor.CenterPos.equals(_center))
                {
                    _forward = _center - _m_sActor.CenterPos;
                }
                for (int i = 0; i < item.sfx_id.Count; i++)
                {
                    temp = WCGSingleton<WCGRefCoreMgr>.instance.sfxMap.getRef(item.sfx_id[i]);
                    if (temp == null)
                    {
                        continue;
                    }
                    if (item.range_type != EWCGEffectRangeType.SINGLE && temp.sfx_type == EWCGModelType.MODEL_3D)
                        WCGPlayTimerSfxMonoTask.dealAction(_m_vTargetViewPos, temp, _forward.ToVector3());
                    else
                    {
                        WCGPlayTimerSfxMonoTask.dealAction(_m_vTargetViewPos, temp);
                    }
                }
            }
            else
            {

                // Any other range_pos keeps the target's current position as center and otherwise
                // behaves like TAR.
                if (!_m_sActor.CenterPos.equals(_center))
                {
                    _forward = _center - _m_sActor.CenterPos;
                }
                if (_m_aTarget.tarInstance != null)
                {
                    for (int i = 0; i < item.sfx_id.Count; i++)
                    {
                        temp = WCGSingleton<WCGRefCoreMgr>.instance.sfxMap.getRef(item.sfx_id[i]);
                        if (temp == null)
                        {
                            continue;
                        }
                        if (item.range_type != EWCGEffectRangeType.SINGLE && temp.sfx_type == EWCGModelType.MODEL_3D)
                            WCGPlayActorSfxMonoTask.dealAction(_m_sActor, _m_aTarget.tarInstance, temp, _forward.ToVector3());
                        else
                        {
                            WCGPlayActorSfxMonoTask.dealAction(_m_sActor, _m_aTarget.tarInstance, temp);
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < item.sfx_id.Count; i++)
                    {
                        temp = WCGSingleton<WCGRefCoreMgr>.instance.sfxMap.getRef(item.sfx_id[i]);
                        if (temp == null)
                        {
                            continue;
                        }
                        if (item.range_type != EWCGEffectRangeType.SINGLE && temp.sfx_type == EWCGModelType.MODEL_3D)
                            WCGPlayTimerSfxMonoTask.dealAction(_m_aTarget.tarViewPos, temp, _forward.ToVector3());
                        else
                            WCGPlayTimerSfxMonoTask.dealAction(_m_aTarget.tarViewPos, temp);
                    }
                }
            }

            // The actor list is borrowed from the battle manager and returned in finally. The
            // continue statements inside try still run finally, so every path gives the list back.
            List<WCGActorLogic> actorList = _mgr.popNewActorList();
            try
            {
                _mgr.GetRangeActorList(_m_sActor, _m_aTarget.tarInstance, item, _center, _forward, actorList);

                if (WCGSingleton<WCGGame>.instance.mainCamera.wcgGameSetting.drawDebug)
                {

                }
                if (actorList.Count <= 0)
                {
                    continue;
                }
                // without_target drops the target itself from the found actors before sorting.
                if (item.without_target)
                    actorList.Remove(_m_aTarget.tarInstance);
                // Sorts the list ascending by the effect's sort condition relative to the center,
                // so the filter below sees actors in that order.
                WCGCommon.sortAscList(actorList, WCGSingleton<WCGSortConditionDealMgr>.instance.GetComparison(item.sort_condition, _center));

                // SINGLE ranges always pass true for the selection flag; other ranges use the
                // effect's select_all. The list is checked again afterwards, and the effect is
                // skipped when it is empty.
                if (item.range_type == EWCGEffectRangeType.SINGLE)
                {
                    WCGSingleton<WCGBothConditionDealerMgr>.instance.ValidActorList(_m_sActor, actorList, item.condition_info_list, item.effect_target_count, true, _timeLine);
                }
                else
                {
                    WCGSingleton<WCGBothConditionDealerMgr>.instance.ValidActorList(_m_sActor, actorList, item.condition_info_list, item.effect_target_count, item.select_all, _timeLine);
                }
                if (actorList.Count == 0)
                {
                    continue;
                }

                // An exception from one effect is logged with the effect id, and the loop goes on
                // with the next effect id.
                try
                {
                    WCGSingleton<WCGEffectDealerMgr>.instance.DealEffect(_m_sActor, actorList, item.effect_info_list, item.use_crit, item.use_dodge, item.shield_statistics, _m_viVariableInfo, _timeLine);
                }
                catch (System.Exception e)
                {
                    UnityEngine.Debug.LogError("效果配置错误 : " + item.id);
                    UnityEngine.Debug.LogException(e);
                }
            }
            finally
            {
                _mgr.pushBackActorList(actorList);
            }
        }
    }

    public override string ToString()
    {
        return string.Format("效果执行  释放者id:{0},sid{1}, 目标:{2}, 效果列表:{3}", _m_sActor.ActorRef.id, _m_sActor.Sid
            , _m_aTarget.ToString(), string.Join(",", _m_lEffectList.ConvertAll<string>(longToString).ToArray()));
    }

    /// <summary>
    /// The size is 8 (sid) + 2 + 8 per effect id + a 4-byte length plus the target bytes + 16 for
    /// the two positions + the variable info size, or 2 when there is none. Two effects, a 10-byte
    /// target block and no variable info give 58 bytes. A missing variable info is written as a
    /// short 0.
    /// </summary>
    public override byte[] toByteBuff()
    {
        byte[] tarBuff = _m_aTarget.toTarInfo().makePackage();
        ALBasicProtocolPack.ALProtocolBuf buf = ALBasicProtocolPack.ALProtocolBuf.allocate(8 + (2 + _m_lEffectList.Count * 8)
            + (4 + tarBuff.Length) + 8 + 8 + (_m_viVariableInfo == null ? 2 : _m_viVariableInfo.getSize()));
        buf.putLong(_m_sActor.Sid);
        buf.putShort((short)_m_lEffectList.Count);
        for (int i = 0; i < _m_lEffectList.Count; i++)
        {
            buf.putLong(_m_lEffectList[i]);
        }
        buf.putByteBuffer(tarBuff);
        // Only x and z of each position are written; the reader derives height from the map.
        buf.putInt(_m_vPos.x);
        buf.putInt(_m_vPos.z);
        buf.putInt(_m_vTargetPos.x);
        buf.putInt(_m_vTargetPos.z);
        if (_m_viVariableInfo == null)
        {
            buf.putShort(0);
        }
        else
        {
            _m_viVariableInfo.toBuffer(buf);
        }
        return buf.getBuf();
    }
}
