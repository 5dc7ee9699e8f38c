/*
 * Holds one actor's skill at a given level, with its own cooldown clock, aura interval timer and
 * the aura effects it plays. ActiveEffect builds a command for each active effect group, runs
 * untimed groups at once and queues timed ones with the battle manager. It then restarts the
 * cooldown, either locally or through the skill manager's shared cooldown group. TickSkill
 * advances the timers on each battle tick, and toSkillInfo/fromSkillInfo copy that timer state
 * into and out of a message object.
 */
using System.Collections.Generic;
using UnityEngine;

public class ActorSkillObj
{
    private WCGSkillRefObj _m_sSkillInfo;
    private WCGSkillLevelObj _m_sSkillLevel;
    /// <summary>
    /// Local cooldown length and elapsed time, used only when the skill has no cooldown group; both
    /// start at 0, so checkCD reports the skill ready.
    /// </summary>
    private float _m_fCDTime;
    private float _m_fTime;
    /// <summary>
    /// Milliseconds collected toward the next aura interval trigger; the remainder carries over
    /// between triggers.
    /// </summary>
    private long _m_lIntervalTime;

    private WCGActorSkillMgr _m_sSkillMgr;
    private List<WCGPlaySfxMgr.WCGPlayerSfxObj> _m_sSfxObj;

    public ActorSkillObj(WCGActorSkillMgr _skillMgr, WCGSkillRefObj _skill, WCGSkillLevelObj _skillLevel)
    {
        _m_sSkillMgr = _skillMgr;
        _m_sSkillInfo = _skill;
        _m_sSkillLevel = _skillLevel;
        _m_lIntervalTime = 0;
    }

    public WCGSkillRefObj skillRef
    {
        get { return _m_sSkillInfo; }
    }
    public WCGSkillLevelObj skillLevel
    {
        get { return _m_sSkillLevel; }
    }

    public string action_name
    {
        get { return _m_sSkillLevel.action_name; }
    }

    public WCGPropertyModifier property
    {
        get { return _m_sSkillLevel.skill_property; }
    }

    public WCGTeamPropertyModifier teamProperty
    {
        get { return _m_sSkillLevel.team_property; }
    }

    public int Level
    {
        get { return _m_sSkillLevel.level; }
    }
    public long SkillId
    {
        get { return _m_sSkillInfo.id; }
    }

    /// <summary>
    /// Stored value is divided by 100, so a stored 350 gives 3.5.
    /// </summary>
    public float cast_distance
    {
        get { return _m_sSkillLevel.cast_distance/100f; }
    }

    /// <summary>
    /// When action time scales with attack speed, action_time 1000 at speed 2 gives 500; otherwise
    /// the action time is capped by the cooldown for that speed.
    /// </summary>
    public int getActionTime(float _atkSpeed)
    {
        if (_atkSpeed > 0 && _m_sSkillLevel.relation_atk_speed)
        {
            return (int) (_m_sSkillLevel.action_time/_atkSpeed);
        }
        return Mathf.Min(_m_sSkillLevel.action_time,(int)getCdTime(_atkSpeed));
    }

    public float getCdTime(float _atkSpeed)
    {
        if (_atkSpeed <= 0 || !_m_sSkillLevel.cd_rel_atk_speed)
            return _m_sSkillLevel.cdTime;
        return _m_sSkillLevel.cdTime/_atkSpeed;
    }

    /// <summary>
    /// Plays each aura effect on the owning actor and keeps the returned handles so _clearAllSfx
    /// can discard them; ids with no sfx reference are skipped.
    /// </summary>
    protected internal void _initSkillSfx()
    {
        WCGPlaySfxMgr.WCGPlayerSfxObj sfxObj = null;
        if (_m_sSkillLevel.aura_sfx_id != null && _m_sSkillLevel.aura_sfx_id.Count > 0)
        {
            WCGSfxRefObj refObj = null;
            for (int i = 0;i < _m_sSkillLevel.aura_sfx_id.Count;i++)
            {
                if (_m_sSfxObj == null)
                {
                    _m_sSfxObj = new List<WCGPlaySfxMgr.WCGPlayerSfxObj>();
                }
                refObj = WCGSingleton<WCGRefCoreMgr>.instance.sfxMap.getRef(_m_sSkillLevel.aura_sfx_id[i]);
                if (refObj == null)
                {
                    continue;
                }
                sfxObj = _m_sSkillMgr.Actor.BelongTeam.BattleMgr.SfxMgr.PlaySfx(_m_sSkillMgr.Actor, refObj);
                if (sfxObj != null)
                {
                    _m_sSfxObj.Add(sfxObj);
                }
            }
        }
    }

    public bool checkCD()
    {
        // Skills with no cooldown group use their own clock; grouped skills share readiness
        // through the skill manager.
        if (_m_sSkillLevel.cd_group <= 0)
        {
            return _m_fTime >= _m_fCDTime;
        }
        else
        {
            return _m_sSkillMgr.checkCD(_m_sSkillLevel.cd_group);
        }
    }

    public float getCDProgress()
    {
        if (_m_sSkillLevel.cd_group == 0)
        {
            return _m_fTime/_m_fCDTime;
        }
        return _m_sSkillMgr.getCDProgress(_m_sSkillLevel.cd_group);
    }

    /// <summary>
    /// stage rescales group trigger times to the actual action length: action_time 1000 played in
    /// 500 gives stage 2, so a group at trigger_time 300 is scheduled 150 after _timeline.
    /// </summary>
    public void ActiveEffect(_AWCGAIBasicTarInfo _target, int _actionTime, long _timeline)
    {
        long selfStateNo = _m_sSkillMgr.Actor.StateMechine._m_sCurState.Serialize;
        float stage = _actionTime > 0 ? (1f*_m_sSkillLevel.action_time/_actionTime) : 1f;
        WCGSkillActiveEffectGroup group = null;
        for (int i = 0, max = _m_sSkillLevel.active_effect_list_groups.Count; i < max; ++i)
        {
            group = _m_sSkillLevel.active_effect_list_groups[i];
            ActiveSkillCommand cmd = new ActiveSkillCommand(_m_sSkillMgr.Actor.Sid, 
                _target, _m_sSkillLevel, group, selfStateNo,
                _timeline + DLCommon.toInt(group.trigger_time/stage));
            // Groups with no positive trigger time run immediately at their timeline; the rest are
            // handed to the battle manager as commands.
            if (group.trigger_time <= 0)
            {
                cmd.Do(_m_sSkillMgr.Actor.BelongTeam.BattleMgr, cmd.Timeline);
            }
            else
            {
                _m_sSkillMgr.Actor.BelongTeam.BattleMgr.AddCommand(cmd, _timeline);
            }
        }
        //keep cd
        if (_m_sSkillLevel.cd_group == 0)
        {
            _m_fTime = 0;
            _m_fCDTime = getCdTime(_m_sSkillMgr.Actor.atk_speed);
        }
        else
        {
            _m_sSkillMgr.ResetCD(_m_sSkillLevel.cd_group, getCdTime(_m_sSkillMgr.Actor.atk_speed));
        }
    }

    /// <summary>
    /// Only groups matching the trigger type whose cooldown group is ready fire; a group whose
    /// random pick yields nothing keeps its cooldown unchanged.
    /// </summary>
    public void TriggerEffect(EWCGSkillTriggerType _type, _AWCGAIBasicTarInfo _target, WCGEffectVariableInfo _variableInfo, long _timeline)
    {
        WCGSkillTriggerEffectGroup group = null;
        for (int i = 0; i < _m_sSkillLevel.trigger_effect_list_groups.Count; ++i)
        {
            group = _m_sSkillLevel.trigger_effect_list_groups[i];
            if (group.trigger_type == _type && _m_sSkillMgr.checkCD(group.cd_group))
            {
                WCGSkillTriggerEffect effect = group.getRndItem(_m_sSkillMgr.Actor.BelongTeam.BattleMgr, _timeline);
                if (effect == null)
                {
                    continue;
                }
                EffectCommand.dealEffectList(_m_sSkillMgr.Actor, _target, effect.trigger_effect_list,
                    _variableInfo, effect.trigger_effect_delay_time, _timeline);
                // Position effects target the target's position rather than the target itself.
                PosEffectCommand.dealEffectList(_m_sSkillMgr.Actor, _target.tarPos, 
                    effect.trigger_pos_effect_list, _variableInfo, effect.trigger_pos_effect_delay_time, _timeline);
                _m_sSkillMgr.ResetCD(group.cd_group, group.cdTime);
            }
        }
    }

    public void TickSkill(long _timeLine)
    {
        // Only one interval trigger fires per tick, and the overshoot is kept by subtracting
        // aura_interval instead of resetting to zero.
        _m_lIntervalTime += WCGBattleMgr.tickIntervalMs;
        if (_m_lIntervalTime >= _m_sSkillLevel.aura_interval)
        {
            WCGSingleton<WCGAITriggerDealerMgr>.instance.dealTrigger(_m_sSkillLevel.interval_trigger, _m_sSkillMgr.Actor, _timeLine);
            _m_lIntervalTime -= _m_sSkillLevel.aura_interval;
        }
        // The cooldown clock moves by a fixed 100 per tick, independent of tickIntervalMs.
        _m_fTime += 100f;
    }

    protected void _clearAllSfx()
    {
        if (_m_sSfxObj == null)
            return;
        for (int i = 0; i < _m_sSfxObj.Count; i++)
        {
            _m_sSfxObj[i].forceDiscard();
        }
        _m_sSfxObj.Clear();
    }
    /// <summary>
    /// Clearing is passed to WCGCommonActionMonoTask.dealAction instead of running directly.
    /// </summary>
    public void discard()
    {
        WCGCommonActionMonoTask.dealAction(_clearAllSfx);
    }

    public ZALSALIO.p010_BattleOp.ZALSALIO_010_002_Iner_ActorSkillCDInfo toSkillInfo()
    {
        ZALSALIO.p010_BattleOp.ZALSALIO_010_002_Iner_ActorSkillCDInfo info =
            new ZALSALIO.p010_BattleOp.ZALSALIO_010_002_Iner_ActorSkillCDInfo();
        info.setSkillId(_m_sSkillInfo.id);
        info.setLevel(_m_sSkillLevel.level);
        info.setCdTotalTime(_m_fCDTime);
        info.setTime(_m_fTime);
        info.setAuraIntervalTickTime(_m_lIntervalTime);
        return info;
    }

    /// <summary>
    /// Only timer state is restored; skill id and level are not read back from the message.
    /// </summary>
    public void fromSkillInfo(ZALSALIO.p010_BattleOp.ZALSALIO_010_002_Iner_ActorSkillCDInfo _info)
    {
        _m_fCDTime = _info.getCdTotalTime();
        _m_fTime = _info.getTime();
        _m_lIntervalTime = _info.getAuraIntervalTickTime();
    }
}
