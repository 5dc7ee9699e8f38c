/*
 * Keeps an actor's skill instances and the cooldowns of skill groups. Adding a skill creates an
 * ActorSkillObj for the level. It adds the level's skill modifiers to this manager's property
 * container and its team modifiers to the team container. RemoveSkill and Clear take those
 * modifiers back off, so additions and removals must pair. Tick advances every skill and counts
 * every cooldown up by the battle tick interval; a group is ready once elapsed time reaches its
 * cooldown. Skill and cooldown state can be written to and restored from battle-data lists.
 */
using System.Collections.Generic;
using UnityEngine;
using ZALSALIO.p010_BattleOp;

public class WCGActorSkillMgr
{
    private WCGActorLogic _m_sActor;
    private WCGPropertyContainer _m_pProperty;
    private List<ActorSkillObj> _m_lSkillList = new List<ActorSkillObj>();
    /// <summary>
    /// Scratch copy of the skill list, so skills added or removed while effects run do not disturb
    /// the loop.
    /// </summary>
    private List<ActorSkillObj> _m_lTempList = new List<ActorSkillObj>();
    /// <summary>
    /// One entry per cooldown group; time is elapsed milliseconds and counts up toward cdTime.
    /// </summary>
    private List<SkillCDObj> _m_lCDList = new List<SkillCDObj>();

    public WCGActorSkillMgr(WCGActorLogic _actor)
    {
        this._m_sActor = _actor;
        this._m_pProperty = new WCGPropertyContainer();
    }

    public WCGPropertyContainer property
    {
        get { return this._m_pProperty; }
    }
    public WCGActorLogic Actor
    {
        get { return this._m_sActor; }
    }

    #region 基础
    /// <summary>
    /// Same as AddSkill but leaves sound and visual setup to a later initAllSkillSfx call.
    /// </summary>
    public void initAddSkill(long _skillId, int _skillLv)
    {
        if (_skillId == 0)
        {
            return;
        }

        WCGSkillRefObj refObj = WCGSingleton<WCGRefCoreMgr>.instance.skillMap.getRef(_skillId);
        if (refObj == null)
        {
            Debug.LogError("没有找到技能数据 id:" + _skillId);
            return;
        }

        WCGSkillLevelObj skillLevelObj = refObj.getLevelInfo(_skillLv);
        // An unknown level is skipped without logging.
        if (skillLevelObj != null)
        {
            ActorSkillObj skillObj = new ActorSkillObj(this, refObj, skillLevelObj);
            this._m_lSkillList.Add(skillObj);
            this.property.addModifier(skillLevelObj.skill_property);
            this._m_sActor.BelongTeam.teamPropertyContainer.addModifier(skillLevelObj.team_property);
        }
    }
    public void initAllSkillSfx()
    {
        for (int i = 0; i < _m_lSkillList.Count; i++)
        {
            WCGCommonActionMonoTask.dealAction(this._m_lSkillList[i]._initSkillSfx);
        }
    }
    public void AddSkill(long _skillId, int _skillLv)
    {
        if (_skillId == 0)
        {
            return;
        }

        WCGSkillRefObj refObj = WCGSingleton<WCGRefCoreMgr>.instance.skillMap.getRef(_skillId);
        if (refObj == null)
        {
            Debug.LogError("没有找到技能数据 id:" + _skillId);
            return;
        }

        WCGSkillLevelObj skillLevelObj = refObj.getLevelInfo(_skillLv);
        if (skillLevelObj != null)
        {
            ActorSkillObj skillObj = new ActorSkillObj(this, refObj, skillLevelObj);
            this._m_lSkillList.Add(skillObj);
            WCGCommonActionMonoTask.dealAction(skillObj._initSkillSfx);
            this.property.addModifier(skillLevelObj.skill_property);
            this._m_sActor.BelongTeam.teamPropertyContainer.addModifier(skillLevelObj.team_property);
        }
    }
    /// <summary>
    /// Removes only the first skill matching both id and level and takes its modifiers off again;
    /// no match does nothing.
    /// </summary>
    public void RemoveSkill(long _skillId, int _skillLv)
    {
        ActorSkillObj skillObj = null;
        for (int i = 0; i < this._m_lSkillList.Count; i++)
        {
            skillObj = this._m_lSkillList[i];
            if (skillObj.SkillId == _skillId && skillObj.Level == _skillLv)
            {
                this.property.removeModifier(skillObj.property);
                this._m_sActor.BelongTeam.teamPropertyContainer.removeModifier(skillObj.teamProperty);
                skillObj.discard();
                this._m_lSkillList.RemoveAt(i);
                return;
            }
        }
    }
    public ActorSkillObj GetCastSkillInfo(long _skillId)
    {
        return GetCastSkillInfo(_skillId, 0);
    }
    public ActorSkillObj GetCastSkillInfo(long _skillId, int _skillLv)
    {
        ActorSkillObj skillObj = null;

        // A level of 0 or less means the highest level held for the id; when levels tie, the
        // earlier entry is kept.
        if (_skillLv <= 0)
        {
            ActorSkillObj _temp = null;

            for (int i = 0; i < this._m_lSkillList.Count; i++)
            {
                _temp = this._m_lSkillList[i];
                if (_temp.SkillId == _skillId)
                {
                    if (skillObj == null || _temp.Level > skillObj.Level)
                    {
                        skillObj = _temp;
                    }
                }
            }
            return skillObj;
        }
        else
        {
            for (int i = 0; i < this._m_lSkillList.Count; i++)
            {
                skillObj = this._m_lSkillList[i];
                if (skillObj.SkillId == _skillId && skillObj.Level == _skillLv)
                {
                    return skillObj;
                }
            }
        }
        return null;
    }
    public void Trigger(EWCGSkillTriggerType _type, _AWCGAIBasicTarInfo _target, WCGEffectVariableInfo _variableInfo, long _timeline)
    {
        this._m_lTempList.Clear();
        this._m_lTempList.AddRange(this._m_lSkillList);
        for (int i = 0; i < this._m_lTempList.Count; i++)
        {
            this._m_lTempList[i].TriggerEffect(_type, _target, _variableInfo, _timeline);
        }
    }
    public void Tick(long _timeLine)
    {
        this._m_lTempList.Clear();
        this._m_lTempList.AddRange(this._m_lSkillList);
        for (int i = 0; i < this._m_lTempList.Count; i++)
        {
            this._m_lTempList[i].TickSkill(_timeLine);
        }
        // Cooldowns keep counting after they reach cdTime, so time can pass cdTime.
        for (int i = 0; i < _m_lCDList.Count; i++)
        {
            _m_lCDList[i].time += WCGBattleMgr.tickIntervalMs;
        }
    }
    public override string ToString()
    {
        List<string> _list = new List<string>();
        for (int i = 0; i < this._m_lSkillList.Count; i++)
        {
            _list.Add(this._m_lSkillList[i].SkillId + "->" + this._m_lSkillList[i].Level);
        }
        return string.Join(":", _list.ToArray());
    }
    public void Clear()
    {
        ActorSkillObj skillObj = null;
        for (int i = 0; i < this._m_lSkillList.Count; i++)
        {
            skillObj = this._m_lSkillList[i];
            this.property.removeModifier(skillObj.property);
            this._m_sActor.BelongTeam.teamPropertyContainer.removeModifier(skillObj.teamProperty);
            skillObj.discard();
        }
        this._m_lSkillList.Clear();
    }
    #endregion 基础

    #region CD
    public bool checkCD(long _group)
    {
        SkillCDObj cdObj = null;
        for (int i = 0; i < this._m_lCDList.Count; i++)
        {
            cdObj = this._m_lCDList[i];
            if (cdObj.group == _group)
            {
                // A group with no entry counts as ready.
                return cdObj.time >= cdObj.cdTime;
            }
        }
        return true;
    }
    public void removeCD(long _group)
    {
        if (_group <= 0)
        {
            return;
        }

        SkillCDObj cdObj = null;
        for (int i = 0; i < this._m_lCDList.Count; i++)
        {
            cdObj = this._m_lCDList[i];
            if (cdObj.group == _group)
            {
                // Makes the group ready at once, creating a ready entry if the group is new.
                cdObj.time = cdObj.cdTime;
                return;
            }
        }
        cdObj = new SkillCDObj(_group);
        cdObj.time = cdObj.cdTime;
        this._m_lCDList.Add(cdObj);
    }
    public void ResetCD(long _group, float _time)
    {
        if (_group <= 0)
        {
            return;
        }

        SkillCDObj cdObj = null;
        for (int i = 0; i < this._m_lCDList.Count; i++)
        {
            cdObj = this._m_lCDList[i];
            if (cdObj.group == _group)
            {
                cdObj.time = 0;
                cdObj.cdTime = _time;
                return;
            }
        }
        // A group with no entry yet gets one with a fresh cooldown of _time.
        cdObj = new SkillCDObj(_group);
        cdObj.time = 0;
        cdObj.cdTime = _time;
        this._m_lCDList.Add(cdObj);
    }
    /// <summary>
    /// Lengthens a running cooldown by _time; a ready or missing group starts a cooldown of _time.
    /// </summary>
    public void addCD(long _group, float _time)
    {
        SkillCDObj cdObj = this._m_lCDList.Find(_cd => _cd.group == _group);
        // Cooldown 3000 at 1000 elapsed plus 500 gives cdTime 3500 and 2500 left; a ready or
        // missing group takes ResetCD(_group, 500) and waits the full 500.
        if (_group > 0 && null != cdObj && cdObj.time < cdObj.cdTime)
        {
            cdObj.cdTime += _time;
            return;
        }
        ResetCD(_group, _time);
    }
    public float getCDProgress(long _group)
    {
        SkillCDObj cdObj = null;
        for (int i = 0; i < _m_lCDList.Count; i++)
        {
            cdObj = _m_lCDList[i];
            if (cdObj.group == _group)
            {
                // 1500 of 3000 gives 0.5; a group with no entry reports 1, and values above 1 are
                // possible once ready.
                return cdObj.time / cdObj.cdTime;
            }
        }
        return 1;
    }
    #endregion CD

    #region 对战斗数据的处理
    public void toCDInfoList(List<ZALSALIO_010_002_Iner_ActorCDInfo> _list)
    {
        for (int i = 0; i < _m_lCDList.Count; i++)
        {
            _list.Add(_m_lCDList[i].toCDInfo());
        }
    }
    public void toSkillInfoList(List<ZALSALIO_010_002_Iner_ActorSkillCDInfo> _list)
    {
        for (int i = 0; i < this._m_lSkillList.Count; i++)
        {
            _list.Add(_m_lSkillList[i].toSkillInfo());
        }
    }
    /// <summary>
    /// Restored entries are appended to any cooldowns already in the list.
    /// </summary>
    public void fromCDInfoList(List<ZALSALIO_010_002_Iner_ActorCDInfo> _list)
    {
        for (int i = 0; i < _list.Count; i++)
        {
            SkillCDObj cdObj = new SkillCDObj(0);
            cdObj.fromCDInfo(_list[i]);
            this._m_lCDList.Add(cdObj);
        }
    }
    /// <summary>
    /// Each saved entry matching a skill's id and level is applied and removed from the caller's
    /// list, so two copies of the same skill each take their own entry.
    /// </summary>
    public void fromSkillInfoList(List<ZALSALIO_010_002_Iner_ActorSkillCDInfo> _list)
    {
        for (int i = 0; i < this._m_lSkillList.Count; i++)
        {
            ActorSkillObj skillObj = _m_lSkillList[i];
            for (int j = 0; j < _list.Count; j++)
            {
                ZALSALIO_010_002_Iner_ActorSkillCDInfo info = _list[j];
                if (info.getSkillId() == skillObj.SkillId && info.getLevel() == skillObj.Level)
                {
                    skillObj.fromSkillInfo(info);
                    _list.RemoveAt(j);
                    break;
                }
            }
        }
    }
    #endregion 对战斗数据的处理
}
