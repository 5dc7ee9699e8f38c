/*
 * Keeps the list of buffs on one actor and keeps derived state in step with it. That state is
 * property modifiers on the actor, its team and its camp, scaled by layer count; reference
 * counters for flags such as immunities, heal ban and collision ignore; a running shield total;
 * and actor overrides for taunt, team and model. AddBuff and SetBuff look up reference data, apply
 * the immunity and group rules, then either restack the existing group member or create a new one
 * through _addBuff. The removal paths _removeBuff, Disappear and Broken end the buff and run their
 * effect list. Only if the buff then reports disabled do they take it off the list and undo its
 * counters and shield. Tick, Trigger, CheckParry and CheckShield loop over a snapshot in
 * _m_lTempList, so a removal during the loop does not skip entries.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class WCGActorBuffMgr
{
    /// <summary>
    /// These counters are reference counts: AddCount raises each one for every buff whose reference
    /// data sets the matching flag, and RemoveCount lowers it. A value above zero means at least
    /// one such buff is in the list.
    /// </summary>
    public int controlImmunityCount = 0;
    public int magicImmunityCount = 0;
    public int physicImmunityCount = 0;
    public int banHealCount = 0;
    public int immunityDebuffCount = 0;
    public int immunityBuffCount = 0;
    public int immunityChaosCount = 0;
    public int hideBloodBar = 0;
    public int cannotSelectedCount = 0;
    public int ignoreCollideCount = 0;
    public int cannotCrit = 0;
    public int ignoreMinimapIconCount = 0;

    private WCGActorLogic _m_sActor = null;
    /// <summary>
    /// Running sum of the deltas passed to _onShieldChg: a restored buff adds its Shield and a
    /// removed buff subtracts it.
    /// </summary>
    private float _m_fTotalShield = 0;
    private WCGPropertyContainer propertyContainer = null;

    /// <summary>
    /// AddBuff and SetBuff keep one entry per group_id by restacking or replacing the existing
    /// member; initAddBuff appends without that check.
    /// </summary>
    private List<BuffObj> _m_lBuffList = new List<BuffObj>(4);
    /// <summary>
    /// Shared scratch list: each looping method clears and refills it before its loop, so the loop
    /// walks a fixed copy while the live list may shrink.
    /// </summary>
    private List<BuffObj> _m_lTempList = new List<BuffObj>(4);

    /// <summary>
    /// Called by _onShieldChg with the buff and a nonzero shield delta.
    /// </summary>
    public Action<BuffObj, float> onShieldChg = null;

    public WCGActorBuffMgr(WCGActorLogic _actor)
    {
        _m_sActor = _actor;
        // Each manager owns its own actor-level property container; team and camp containers are
        // reached through the actor.
        this.propertyContainer = new WCGPropertyContainer();
    }

    public WCGActorLogic Actor { get { return _m_sActor; } }
    public WCGPropertyContainer PropertyContainer { get { return this.propertyContainer; } }
    public float TotalShield { get { return _m_fTotalShield; } }

    public void Clear()
    {
        // Resets every counter to zero and drops the taunt, team and model overrides. Clear then
        // clears each buff and empties the list without running remove effects, calling
        // addModifier or changing _m_fTotalShield.
        this.controlImmunityCount = 0;
        this.magicImmunityCount = 0;
        this.physicImmunityCount = 0;
        this.banHealCount = 0;
        this.ignoreMinimapIconCount = 0;
        this.immunityDebuffCount = 0;
        this.immunityBuffCount = 0;
        this.immunityChaosCount = 0;
        this.hideBloodBar = 0;
        this.cannotSelectedCount = 0;
        this.ignoreCollideCount = 0;
        this.cannotCrit = 0;

        this._m_sActor.SetTaunt(null);
        this._m_sActor.SetTeam(null);
        this._m_sActor.SetModel(null);

        for (int i = 0; i < this._m_lBuffList.Count; i++)
        {
            this._m_lBuffList[i].Clear();
        }
        this._m_lBuffList.Clear();
    }

    public void makeAllBuffList(List<ZALSALIO.p010_BattleOp.ZALSALIO_010_002_Iner_ActorBufInfo> _bufList)
    {
        // A null list is ignored; otherwise entries are appended to whatever the caller's list
        // already holds, so reuse needs a prior clear.
        if (_bufList == null)
            return;

        for (int i = 0; i < this._m_lBuffList.Count; i++)
            _bufList.Add(this._m_lBuffList[i].toBuffInfo());
    }

    public BuffObj initAddBuff(ZALSALIO.p010_BattleOp.ZALSALIO_010_002_Iner_ActorBufInfo _info)
    {
        // Restores a saved buff. Unlike AddBuff it skips the immunity and group checks, and it
        // runs no appear or max-layer effects and no Command.
        BuffObj buff = BuffObj.createBuffObj(WCGSingleton<WCGRefCoreMgr>.instance.buffMap.getRef(_info.getBufId()), this);
        if (buff == null)
        {
            Debug.LogError("init buf: " + _info.getBufId() + " Error!");
            return null;
        }
        // fromBuffInfo must run before the shield step so that buff.Shield holds the restored
        // amount that is added to the total.
        buff.fromBuffInfo(_info);

        _onShieldChg(buff, buff.Shield);

        _onInitAddBuff(buff);

        this._m_lBuffList.Add(buff);

        return buff;
    }

    /// <summary>
    /// 添加单位身上的buff数据
    /// </summary>
    /// <param name="_buffId">buff param</param>
    /// <param name="_timeMS">time param</param>
    /// <param name="_layer">层数 大于0</param>
    /// <param name="_timeline">当前时间</param>
    public void AddBuff(WCGActorLogic _caster, long _buffId, int _timeMS, int _layer, long _timeline)
    {
        // A layer count of zero or less adds nothing.
        if (_layer <= 0)
            return;

        WCGBuffRefObj buff_ref = WCGSingleton<WCGRefCoreMgr>.instance.buffMap.getRef(_buffId);
        if (buff_ref == null)
        {
            Debug.LogError("没有取到对应的buff数据:" + _buffId);
            return;
        }

        // An immune actor drops the buff unless its reference data sets ignore_immunity_buff. For
        // example, with immunityBuffCount at 1, a BUFF-type entry without that flag returns here.
        if (!buff_ref.ignore_immunity_buff && buff_ref.buff_type == EWCGBuffType.BUFF && immunityBuffCount > 0)
            return;

        if (!buff_ref.ignore_immunity_buff && buff_ref.buff_type == EWCGBuffType.DEBUFF && immunityDebuffCount > 0)
            return;

        // Only one buff per group is kept, so the existing group member decides between
        // restacking, replacing and rejecting.
        BuffObj buff_obj = GetBuffByGroup(buff_ref.group_id);
        if (buff_obj != null)
        {
            //查看是否是同一个buff
            if (buff_obj.BuffRefObj == buff_ref)
            {
                // Restacks the same buff. The requested total is before plus _layer, and the
                // modifier delta is read from Layers after SetBuff, so only the real change is
                // applied. For example, 2 layers plus 3 that end at 5 add +3 to the actor, team
                // and camp containers.
                int beforeLayers = buff_obj.Layers;
                buff_obj.SetBuff(_caster, _timeMS, beforeLayers + _layer, _timeline);

                //改变一下属性
                this.PropertyContainer.addModifier(buff_obj.BuffRefObj.property, buff_obj.Layers - beforeLayers);
                this._m_sActor.BelongTeam.teamPropertyContainer.addModifier(buff_obj.BuffRefObj.team_property, buff_obj.Layers - beforeLayers);
                if (this._m_sActor.BelongTeam.campInfo != null)
                    this._m_sActor.BelongTeam.campInfo.campPropertyContainer.addModifier(buff_obj.BuffRefObj.camp_property, buff_obj.Layers - beforeLayers);

                // Max-layer effects fire only when layers actually grew, so a re-add at the cap
                // does not repeat them.
                if (buff_obj.Layers > beforeLayers)
                    MaxLayer(buff_obj, _timeline);

                // Re-applies taunt, team and model overrides so this buff becomes the current one.
                Command(buff_obj);
                return;
            }
            else if (buff_ref.group_level >= buff_obj.BuffRefObj.group_level)
                _removeBuff(buff_obj, _timeline);
            else
                return;//如果级别不够，则无法替换
        }

        // Reached when the group had no member, or when a different buff of equal or lower
        // group_level was sent to _removeBuff.
        _addBuff(_caster, buff_ref, _timeMS, _layer, _timeline);
    }

    /// <summary>
    /// 根据buffid删除buff
    /// </summary>
    public void RmBuff(WCGActorLogic _caster, long _buffId, int _layer, long _timeline)
    {
        if (_layer <= 0)
            return;

        BuffObj buff = GetBuffByID(_buffId);
        if (buff != null)
        {
            int beforeLayers = buff.Layers;
            // Removing at least as many layers as are present removes the whole buff. For example,
            // 3 layers with _layer 5 removes it, while _layer 1 leaves 2 layers.
            if (beforeLayers <= _layer)
                _removeBuff(buff, _timeline);
            else
            {
                // Passes the buff's own duration back as the time argument, so only the layer
                // count is meant to change. The modifiers then get the negative delta, for example
                // -1 going from 3 to 2.
                buff.SetBuff(_caster, buff.duration, beforeLayers - _layer, _timeline);

                //改变一下属性
                this.PropertyContainer.addModifier(buff.BuffRefObj.property, buff.Layers - beforeLayers);
                this._m_sActor.BelongTeam.teamPropertyContainer.addModifier(buff.BuffRefObj.team_property, buff.Layers - beforeLayers);
                if (this._m_sActor.BelongTeam.campInfo != null)
                    this._m_sActor.BelongTeam.campInfo.campPropertyContainer.addModifier(buff.BuffRefObj.camp_property, buff.Layers - beforeLayers);
            }
        }
    }

    /// <summary>
    /// Same layer-removal rules as RmBuff, but the buff is found by group rather than by id.
    /// </summary>
    public void RmBuffByGroupId(WCGActorLogic _caster, long _buffGroupId, int _layer, long _timeline)
    {
        if (_layer <= 0)
            return;

        BuffObj buff = GetBuffByGroup(_buffGroupId);
        if (buff != null)
        {
            int beforeLayers = buff.Layers;
            if (beforeLayers <= _layer)
                _removeBuff(buff, _timeline);
            else
            {
                buff.SetBuff(_caster, buff.duration, beforeLayers - _layer, _timeline);

                //改变一下属性
                this.PropertyContainer.addModifier(buff.BuffRefObj.property, buff.Layers - beforeLayers);
                this._m_sActor.BelongTeam.teamPropertyContainer.addModifier(buff.BuffRefObj.team_property, buff.Layers - beforeLayers);
                if (this._m_sActor.BelongTeam.campInfo != null)
                    this._m_sActor.BelongTeam.campInfo.campPropertyContainer.addModifier(buff.BuffRefObj.camp_property, buff.Layers - beforeLayers);
            }
        }
    }
    /// <summary>
    /// 强制设置buff,和叠加效果不一样,无法叠加多组buff,公用同一个组
    /// </summary>
    public void SetBuff(WCGActorLogic _caster, long _buffId, int _timeMS, int _layer, long _timeline)
    {
        // Unlike AddBuff, the layer count is replaced rather than added to, and a count of zero or
        // less means removal.
        WCGBuffRefObj buff_ref = WCGSingleton<WCGRefCoreMgr>.instance.buffMap.getRef(_buffId);
        if (buff_ref == null)
        {
            Debug.LogError("没有取到对应的buff数据:" + _buffId);
            return;
        }

        // The immunity checks come before the removal branch below, so a buff type the actor is
        // immune to returns here even when _layer asks for removal.
        if (!buff_ref.ignore_immunity_buff && buff_ref.buff_type == EWCGBuffType.BUFF && immunityBuffCount > 0)
            return;

        if (!buff_ref.ignore_immunity_buff && buff_ref.buff_type == EWCGBuffType.DEBUFF && immunityDebuffCount > 0)
            return;

        BuffObj buff_obj = GetBuffByGroup(buff_ref.group_id);

        if (_layer <= 0)
        {
            // _removeBuff returns at once on null, so this is harmless when the group has no
            // member.
            _removeBuff(buff_obj, _timeline);
            return;
        }

        if (buff_obj != null)
        {
            if (buff_obj.BuffRefObj == buff_ref)
            {
                //查看是否是同一个buff
                int beforeLayers = buff_obj.Layers;
                // The delta can be negative. For example, setting 5 layers to 2 applies -3 to each
                // container, and MaxLayer is then skipped.
                buff_obj.SetBuff(_caster, _timeMS, _layer, _timeline);
                int afterLayers = buff_obj.Layers;

                //改变一下属性
                this.PropertyContainer.addModifier(buff_obj.BuffRefObj.property, afterLayers - beforeLayers);
                this._m_sActor.BelongTeam.teamPropertyContainer.addModifier(buff_obj.BuffRefObj.team_property, afterLayers - beforeLayers);
                if (this._m_sActor.BelongTeam.campInfo != null)
                    this._m_sActor.BelongTeam.campInfo.campPropertyContainer.addModifier(buff_obj.BuffRefObj.camp_property, afterLayers - beforeLayers);

                if (afterLayers > beforeLayers)
                    MaxLayer(buff_obj, _timeline);

                Command(buff_obj);
                return;
            }
            else if (buff_ref.group_level >= buff_obj.BuffRefObj.group_level)
                _removeBuff(buff_obj, _timeline);
            else
                return;//如果级别不够，则无法替换
        }

        // Same replacement rule as AddBuff: a higher or equal group_level replaces a different
        // buff in the group, and a lower one is rejected above.
        _addBuff(_caster, buff_ref, _timeMS, _layer, _timeline);
    }

    /// <summary>
    /// 根据BuffId获得当前的层数
    /// </summary>
    public int GetLayers(long _buffId)
    {
        BuffObj buff = GetBuffByID(_buffId);
        // Returns 0 when no buff has this id.
        return buff != null ? buff.Layers : 0;
    }

    /// <summary>
    /// 根据BuffId获得当前的层数
    /// </summary>
    public int GetLayers(long _buffId, WCGActorLogic _caster)
    {
        BuffObj buff = GetBuffByID(_buffId);
        // Also returns 0 when the buff exists but another caster applied it, so a zero here does
        // not prove the buff is absent.
        return buff != null && buff.Caster == _caster ? buff.Layers : 0;
    }

    /// <summary>
    /// 根据BuffGroupId获得当前的层数
    /// </summary>
    public int GetGroupLayers(long _groupId)
    {
        BuffObj buff = GetBuffByGroup(_groupId);
        return buff != null ? buff.Layers : 0;
    }

    public int GetGroupLayers(long _groupId, WCGActorLogic _caster)
    {
        BuffObj buff = GetBuffByGroup(_groupId);
        // Same caster filter as GetLayers, applied to the group lookup.
        return buff != null && buff.Caster == _caster ? buff.Layers : 0;
    }

    /// <summary>
    /// 刷新所以runtime状态的特效显示
    /// </summary>
    public void refreshAllSfx()
    {
        BuffObj buff = null;
        for (int i = 0; i < this._m_lBuffList.Count; i++)
        {
            buff = this._m_lBuffList[i];
            // Null entries are skipped; each buff's _refreshSfx is handed to
            // WCGCommonActionMonoTask.dealAction.
            if (buff == null)
                continue;
            WCGCommonActionMonoTask.dealAction(buff._refreshSfx);
        }
    }

    /// <summary>
    /// 根据Buff ID 获得buff
    /// </summary>
    public BuffObj GetBuffByID(long _buffId)
    {
        BuffObj buff = null;
        // Linear search that returns the first match in insertion order.
        for (int i = 0; i < this._m_lBuffList.Count; i++)
        {
            buff = this._m_lBuffList[i];
            if (buff.BuffRefObj.id == _buffId)
                return buff;
        }
        return null;
    }

    /// <summary>
    /// 根据Buff GroupID获得Buff BUFF没有组ID，请使用ID方法。
    /// </summary>
    public BuffObj GetBuffByGroup(long _groupId)
    {
        BuffObj buff = null;
        // Linear search that returns the first buff whose reference data has this group_id.
        for (int i = 0; i < this._m_lBuffList.Count; i++)
        {
            buff = this._m_lBuffList[i];
            if (buff.BuffRefObj.group_id == _groupId)
                return buff;
        }
        return null;
    }

    /// <summary>
    /// 根据BuffId清除这个buff
    /// </summary>
    public void removeBuffByID(long _buffId, long _timeline)
    {
        // A missing id gives null, which _removeBuff ignores.
        _removeBuff(GetBuffByID(_buffId), _timeline);
    }

    /// <summary>
    /// 根据GroupID清除这个buff
    /// </summary>
    public void removeBuffByGroupId(long _groupId, long _timeline)
    {
        // A missing group gives null, which _removeBuff ignores.
        _removeBuff(GetBuffByGroup(_groupId), _timeline);
    }

    /// <summary>
    /// 根据BufType移除某一类型的状态
    /// </summary>
    public void removeBuffByBuffType(EWCGBuffType _buffType, long _timeline)
    {
        BuffObj buff = null;
        this._m_lTempList.Clear();
        // A snapshot is needed because _removeBuff takes entries off the live list during the
        // loop.
        this._m_lTempList.AddRange(this._m_lBuffList);
        for (int i = 0; i < this._m_lTempList.Count; i++)
        {
            buff = this._m_lTempList[i];
            // Buffs marked cannot_remove survive type-based removal.
            if (buff.BuffRefObj.cannot_remove)
                continue;

            if (buff.BuffRefObj.buff_type == _buffType)
                _removeBuff(buff, _timeline);
        }
    }

    /// <summary>
    /// 随机移除一个该类型的buff, 回写它的id、层数和时间; none of that type leaves the refs as they are
    /// </summary>
    public void RndRmvBuffByBuff(WCGActorLogic _caster, EWCGBuffType _buffType, long _timeline, ref int _buffId, ref int _buffStack, ref int _buffTime)
    {
        this._m_lTempList.Clear();
        // Collects the removable buffs of the requested type; if there are none, the method
        // returns and the ref outputs are left unchanged.
        for (int i = 0; i < this._m_lBuffList.Count; i++)
        {
            if (!this._m_lBuffList[i].BuffRefObj.cannot_remove && this._m_lBuffList[i].BuffRefObj.buff_type == _buffType)
                this._m_lTempList.Add(this._m_lBuffList[i]);
        }
        if (this._m_lTempList.Count <= 0)
            return;

        // The index comes from the battle manager's Random with the candidate count and timeline.
        // For example, 3 candidates allow an index of 0 to 2.
        BuffObj buff = this._m_lTempList[this._m_sActor.BelongTeam.BattleMgr.Random(this._m_lTempList.Count, _timeline)];
        // The id, layers and duration are captured before removal, since removal clears the buff;
        // id and duration are narrowed to int.
        _buffId = (int)buff.BuffRefObj.id;
        _buffStack = buff.Layers;
        _buffTime = (int)buff.duration;
        _removeBuff(buff, _timeline);
    }

    //*==========================方法层==========================*
    /// <summary>
    /// 添加buff的具体流程
    /// </summary>
    protected void _addBuff(WCGActorLogic _caster, WCGBuffRefObj _bufRef, int _timeMS, int _layer, long _timeline)
    {
        // A null from createBuffObj leaves the list unchanged.
        BuffObj buff_obj = BuffObj.createBuffObj(_bufRef, this);
        if (buff_obj == null)
            return;

        // The buff joins the list before SetBuff and the follow-up steps, so lookups made during
        // them already find it.
        this._m_lBuffList.Add(buff_obj);

        // SetBuff must come before _onAddBuff, which scales modifiers by Layers; in the opposite
        // order the buff would be counted with its unset layer value.
        buff_obj.SetBuff(_caster, _timeMS, _layer, _timeline);

        _onAddBuff(buff_obj);

        MaxLayer(buff_obj, _timeline);

        _triggerAIAppear(buff_obj, _timeline);

        // Command runs last so the overrides point at a fully set-up buff.
        Command(buff_obj);
    }

    /// <summary>
    /// 添加计数
    /// </summary>
    private void AddCount(BuffObj _buffObj)
    {
        if (_buffObj == null)
            return;

        // Each flag is counted on its own, so one buff can raise several counters. Every increment
        // here must be matched in RemoveCount, or a counter stays above zero after the buff is
        // gone.
        if (_buffObj.BuffRefObj.immunity_physic)
            physicImmunityCount++;
        if (_buffObj.BuffRefObj.immunity_magic)
            magicImmunityCount++;
        if (_buffObj.BuffRefObj.immunity_control)
            controlImmunityCount++;

        if (_buffObj.BuffRefObj.ban_heal)
            banHealCount++;

        if (_buffObj.BuffRefObj.immunity_chaos)
            immunityChaosCount++;

        if (_buffObj.BuffRefObj.immunity_debuff)
            immunityDebuffCount++;

        if (_buffObj.BuffRefObj.immunity_buff)
            immunityBuffCount++;

        if (_buffObj.BuffRefObj.hide_blood)
            hideBloodBar++;

        if (_buffObj.BuffRefObj.cannot_select)
            cannotSelectedCount++;

        if (_buffObj.BuffRefObj.ignore_collide)
            ignoreCollideCount++;

        if (_buffObj.BuffRefObj.cannot_crit)
            cannotCrit++;

        if (_buffObj.BuffRefObj.ignore_minimap_icons)
            ignoreMinimapIconCount++;
    }

    /// <summary>
    /// 移除计数
    /// </summary>
    private void RemoveCount(BuffObj _buffObj)
    {
        if (_buffObj == null)
            return;

        // Before the counters drop, any actor override that still points at this buff is cleared.
        if (this._m_sActor.TauntBuff == _buffObj)
            this._m_sActor.SetTaunt(null);
        if (this._m_sActor.TeamBuff == _buffObj)
            this._m_sActor.SetTeam(null);
        if (this._m_sActor.ModelBuff == _buffObj)
            this._m_sActor.SetModel(null);

        // Mirrors AddCount flag for flag.
        if (_buffObj.BuffRefObj.immunity_physic)
            physicImmunityCount--;
        if (_buffObj.BuffRefObj.immunity_magic)
            magicImmunityCount--;
        if (_buffObj.BuffRefObj.immunity_control)
            controlImmunityCount--;

        if (_buffObj.BuffRefObj.ban_heal)
            banHealCount--;

        if (_buffObj.BuffRefObj.immunity_chaos)
            immunityChaosCount--;

        if (_buffObj.BuffRefObj.immunity_debuff)
            immunityDebuffCount--;

        if (_buffObj.BuffRefObj.immunity_buff)
            immunityBuffCount--;

        if (_buffObj.BuffRefObj.hide_blood)
            hideBloodBar--;

        if (_buffObj.BuffRefObj.cannot_select)
            cannotSelectedCount--;

        if (_buffObj.BuffRefObj.ignore_collide)
            ignoreCollideCount--;

        if (_buffObj.BuffRefObj.cannot_crit)
            cannotCrit--;

        if (_buffObj.BuffRefObj.ignore_minimap_icons)
            ignoreMinimapIconCount--;
    }

    /// <summary>
    /// 当一个单位的buff被初始化以后调用
    /// </summary>
    private void _onInitAddBuff(BuffObj _buffObj)
    {
        if (_buffObj == null)
            return;

        // Same setup as _onAddBuff, minus the collision handling, for buffs restored by
        // initAddBuff.
        this.PropertyContainer.addModifier(_buffObj.BuffRefObj.property, _buffObj.Layers);
        this._m_sActor.BelongTeam.teamPropertyContainer.addModifier(_buffObj.BuffRefObj.team_property, _buffObj.Layers);
        if (this._m_sActor.BelongTeam.campInfo != null)
            this._m_sActor.BelongTeam.campInfo.campPropertyContainer.addModifier(_buffObj.BuffRefObj.camp_property, _buffObj.Layers);

        AddCount(_buffObj);

        //处理技能相关
        for (int i = 0; i < _buffObj.BuffRefObj.addtion_skill_list.Count; i++)
        {
            WCGActorSkill addtion_skill = _buffObj.BuffRefObj.addtion_skill_list[i];
            // Each extra skill listed on the buff is granted at its listed level.
            this._m_sActor.SkillMgr.AddSkill(addtion_skill.skillId, addtion_skill.level);
        }
    }

    /// <summary>
    /// 当增加一个buff对象以后，调用的一些修改
    /// </summary>
    private void _onAddBuff(BuffObj _buffObj)
    {
        if (_buffObj == null)
            return;

        this.PropertyContainer.addModifier(_buffObj.BuffRefObj.property, _buffObj.Layers);
        this._m_sActor.BelongTeam.teamPropertyContainer.addModifier(_buffObj.BuffRefObj.team_property, _buffObj.Layers);
        if (this._m_sActor.BelongTeam.campInfo != null)
            this._m_sActor.BelongTeam.campInfo.campPropertyContainer.addModifier(_buffObj.BuffRefObj.camp_property, _buffObj.Layers);

        // port records whether collision was still active before this buff is counted.
        bool port = ignoreCollideCount <= 0;

        AddCount(_buffObj);

        //处理技能相关
        for (int i = 0; i < _buffObj.BuffRefObj.addtion_skill_list.Count; i++)
        {
            WCGActorSkill addtion_skill = _buffObj.BuffRefObj.addtion_skill_list[i];
            this._m_sActor.SkillMgr.AddSkill(addtion_skill.skillId, addtion_skill.level);
        }

        // Only the step from 0 to 1 or more ignore-collide buffs takes the actor off its map
        // point; a second such buff does nothing further.
        if (port && ignoreCollideCount > 0)
        {
            WCGPointInfo pointInfo = this._m_sActor.BelongTeam.BattleMgr.Map.GetPointInfo(this._m_sActor.CenterPos);
            if (pointInfo != null)
                pointInfo.leave(this._m_sActor);
        }
    }

    /// <summary>
    /// 从单位身上删除某个buff的方法，具体流程
    /// </summary>
    private bool _removeBuff(BuffObj _buffObj, long _timeline)
    {
        if (_buffObj == null)
            return false;

        // EndBuff runs first and remove_effect runs next, whether or not the buff is then taken
        // off the list.
        _buffObj.EndBuff();

        if (_buffObj.BuffRefObj.remove_effect.Count > 0)
        {
            EffectCommand.directDealEffectList(_buffObj.getEffectCaster(), _buffObj.getEffectTarget(new WCGAITarInfoInstance(Actor)), _buffObj.BuffRefObj.remove_effect, _timeline);
        }

        // If the buff still reports enabled after EndBuff, it stays in the list, nothing is
        // undone, and the result is false.
        if (_buffObj.IsEnable())
            return false;

        //如果成功移除
        if (this._m_lBuffList.Remove(_buffObj))
        {
            // Mirrors _onAddBuff: when the ignore-collide count falls from 1 or more to 0, the
            // actor's position is restored.
            bool port = ignoreCollideCount > 0;

            RemoveCount(_buffObj);
            // Subtracting Shield undoes this buff's share of the total before Clear resets the
            // buff.
            _onShieldChg(_buffObj, -_buffObj.Shield);

            _buffObj.Clear();

            if (port && ignoreCollideCount <= 0)           //归SAFE层
                this._m_sActor.resumePos(_timeline);
        }
        return true;
    }

    /// <summary>
    /// buff出现时要执行的特效
    /// </summary>
    private void _triggerAIAppear(BuffObj _buffObj, long _timeline)
    {
        if (_buffObj == null)
            return;

        // Runs only the appear effects; the manager calls it only from _addBuff, not from
        // restacking or initAddBuff.
        if (_buffObj.BuffRefObj.appear_effect.Count > 0)
        {
            EffectCommand.directDealEffectList(_buffObj.getEffectCaster(), _buffObj.getEffectTarget(new WCGAITarInfoInstance(Actor)), _buffObj.BuffRefObj.appear_effect, _timeline);
        }
    }

    /// <summary>
    /// 层数达到最高时，执行的效果
    /// </summary>
    private void MaxLayer(BuffObj _buffObj, long _timeline)
    {
        if (_buffObj == null)
            return;

        // The effects run only when the buff reports IsMax and has max-layer effects configured.
        if (_buffObj.IsMax && _buffObj.BuffRefObj.max_layers_effect.Count > 0)
        {
            EffectCommand.directDealEffectList(_buffObj.getEffectCaster(), _buffObj.getEffectTarget(new WCGAITarInfoInstance(Actor)), _buffObj.BuffRefObj.max_layers_effect, _timeline);
        }
    }

    /// <summary>
    /// buff消失时需要做的事情
    /// </summary>
    public bool Disappear(BuffObj _buffObj, long _timeline)
    {
        if (_buffObj == null)
            return false;

        // Same steps as _removeBuff, but with disappear_effect. Tick and Trigger call it for
        // expired or exhausted buffs.
        _buffObj.EndBuff();

        if (_buffObj.BuffRefObj.disappear_effect.Count > 0)
        {
            EffectCommand.directDealEffectList(_buffObj.getEffectCaster(), _buffObj.getEffectTarget(new WCGAITarInfoInstance(Actor)), _buffObj.BuffRefObj.disappear_effect, _timeline);
        }

        if (_buffObj.IsEnable())
            return false;

        //如果成功移除
        if (this._m_lBuffList.Remove(_buffObj))
        {
            bool port = ignoreCollideCount > 0;

            RemoveCount(_buffObj);
            _onShieldChg(_buffObj, -_buffObj.Shield);

            _buffObj.Clear();
            
            // Restores the position only on the step from some ignore-collide buffs to none.
            if (port && ignoreCollideCount <= 0)           //归SAFE层
                this._m_sActor.resumePos(_timeline);

        }

        return true;
    }

    private void Command(BuffObj _buffObj)
    {
        // Each check is independent, so one buff can take over taunt, team and model at once,
        // replacing whatever buff held each override before.
        if (_buffObj == null)
            return;

        //把当前的替换掉
        if (_buffObj.BuffRefObj.taunt)
            this._m_sActor.SetTaunt(_buffObj);
        if (_buffObj.BuffRefObj.change_team > 0)
            this._m_sActor.SetTeam(_buffObj);
        // A change_model whose mainId is 0 counts as no model change.
        if (_buffObj.BuffRefObj.change_model != null && _buffObj.BuffRefObj.change_model.mainId != 0)
            this._m_sActor.SetModel(_buffObj);
    }

    /// <summary>
    /// buff破碎时需要做的事情
    /// </summary>
    private bool Broken(BuffObj _buffObj, long _timeline)
    {
        if (_buffObj == null)
            return false;

        _buffObj.EndBuff();

        // Unlike the other effect lists, broken_effect_list is checked for null before use.
        if (_buffObj.BuffRefObj.broken_effect_list != null && _buffObj.BuffRefObj.broken_effect_list.Count > 0)
        {
            EffectCommand.directDealEffectList(_buffObj.getEffectCaster(), _buffObj.getEffectTarget(new WCGAITarInfoInstance(Actor)), _buffObj.BuffRefObj.broken_effect_list, _timeline);
        }

        if (_buffObj.IsEnable())
            return false;

        //如果成功移除
        if (this._m_lBuffList.Remove(_buffObj))
        {
            bool port = ignoreCollideCount > 0;

            RemoveCount(_buffObj);
            _onShieldChg(_buffObj, -_buffObj.Shield);

            _buffObj.Clear();

            if (port && ignoreCollideCount <= 0)           //归SAFE层
                this._m_sActor.resumePos(_timeline);
        }

        return true;
    }

    /// <summary>
    /// 检查格挡
    /// </summary>
    public bool CheckParry(EWCGDmgType _dmgType, long _timeline)
    {
        // Parry is called on every buff, not only until the first success, and the result is true
        // if any buff parried. A buff that Parry leaves disabled is removed through Broken.
        BuffObj buff = null;
        bool retval = false;
        this._m_lTempList.Clear();
        this._m_lTempList.AddRange(this._m_lBuffList);
        for (int i = 0; i < this._m_lTempList.Count; i++)
        {
            buff = this._m_lTempList[i];
            if (buff.Parry(_dmgType))
            {
                retval = true;
                //由于被影响了，所以要检查一次是否免破碎，如果破碎了，要执行破碎效果
                if (!buff.IsEnable())
                    this.Broken(buff, _timeline);
            }
        }

        return retval;
    }

    /// <summary>
    /// 检查防御/护盾
    /// </summary>
    /// <returns>是否完美防御</returns>
    public bool CheckShield(EWCGDmgType _dmgType, ref float _value, long _timeline)
    {
        BuffObj buff = null;
        this._m_lTempList.Clear();
        this._m_lTempList.AddRange(this._m_lBuffList);
        for (int i = 0; i < this._m_lTempList.Count; i++)
        {
            // The loop stops as soon as the damage is used up, so later buffs are not touched. For
            // example, if RecDmg brings _value from 100 to 40 and the next buff brings it to 0,
            // the loop ends and the method returns true.
            if (_value <= 0)
                break;
            buff = this._m_lTempList[i];
            if (buff.RecDmg(_dmgType, ref _value))
                //由于被影响了，所以要检查一次是否免破碎，如果破碎了，要执行破碎效果
                if (!buff.IsEnable())
                    this.Broken(buff, _timeline);
        }

        return _value <= 0;
    }

    /// <summary>
    /// 触发器
    /// </summary>
    /// <param name="_variableInfo">令特效有一个数值来源</param>
    public void Trigger(EWCGSkillTriggerType _triggerType, _AWCGAIBasicTarInfo _target, WCGEffectVariableInfo _variableInfo, long _timeline)
    {
        BuffObj buff = null;
        this._m_lTempList.Clear();
        this._m_lTempList.AddRange(this._m_lBuffList);
        for (int i = 0; i < this._m_lTempList.Count; i++)
        {
            buff = this._m_lTempList[i];
            // Disabled buffs and buffs with a different trigger_type are skipped.
            if (!buff.IsEnable())
                continue;

            //如果触发类型不一样，那么就直接跳过
            if (buff.BuffRefObj.trigger_type != _triggerType)
                continue;

            // The trigger count rises before the effects run, so a buff on its last allowed use is
            // disabled by this call and goes to Disappear below.
            buff.AddTriggerCount();
            
            //触发后，要执行的内容
            EffectCommand.directDealEffectList(buff.getEffectCaster(),
                buff.getEffectTarget(_target),
                buff.BuffRefObj.trigger_effect_list, _variableInfo, _timeline);

            //如果次数到了之后要直接删除
            if (!buff.IsEnable())
                this.Disappear(buff, _timeline);
        }
    }

    /// <summary>
    /// 时间周期
    /// </summary>
    public void Tick(long _timeline)
    {
        BuffObj buff = null;
        this._m_lTempList.Clear();
        this._m_lTempList.AddRange(this._m_lBuffList);
        for (int i = 0; i < this._m_lTempList.Count; i++)
        {
            buff = this._m_lTempList[i];
            // Each buff advances to _timeline; any buff that is then disabled goes through
            // Disappear, which runs its disappear effects.
            buff.Tick(_timeline);
            if (!buff.IsEnable())
                this.Disappear(buff, _timeline);
        }
    }

    public override string ToString()
    {
        List<string> retval = new List<string>();
        // Builds id->layers pairs joined by ':'. For example, two buffs give "1001->2:1005->1".
        for (int i = 0; i < this._m_lBuffList.Count; i++)
            retval.Add(this._m_lBuffList[i].BuffRefObj.id + "->" + this._m_lBuffList[i].Layers);
        return string.Join(":", retval.ToArray());
    }


    protected internal void _onShieldChg(BuffObj _buffObj, float _chgValue)
    {
        // A zero delta is ignored and fires no callback; for example, restoring a buff whose
        // Shield is 0 changes nothing.
        if (_chgValue == 0)
            return;
        this._m_fTotalShield += _chgValue;

        if (this.onShieldChg != null)
            this.onShieldChg(_buffObj, _chgValue);
    }
}
