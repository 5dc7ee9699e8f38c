/*
 * Routes each configured battle effect to the handler object for its effect type, and defines
 * those handlers. The manager's constructor builds a table indexed by the integer value of
 * EWCGEffectType and puts one handler instance in each slot. DealEffect looks up the handler for
 * an effect, resolves the actor the effect lands on through WCGBattleCommon.GetTarget, runs the
 * handler and then logs the effect. The list overloads spread a set of effects over one target or
 * over several targets; the several-target form also supplies the target count to the handlers
 * through a pooled variable-info object. Each EffectDealer subclass reports the enum value it
 * serves and computes its amounts from base values, caster stats scaled by 1/10000, and script
 * variables.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

//处理效果Mgr
public class WCGEffectDealerMgr : WCGSingleton<WCGEffectDealerMgr>
{
    /// <summary>
    /// Handler table indexed by (int)EWCGEffectType. Slots for types that have no registered
    /// handler stay null, and DealEffect reports them with an error.
    /// </summary>
    EffectDealer[] dealerList;


    /// <summary>
    /// The table is sized by the number of declared enum values, so indexing by an enum value stays
    /// in range only when those values run contiguously from zero.
    /// </summary>
    public WCGEffectDealerMgr()
    {
        int cnt = Enum.GetValues(typeof(EWCGEffectType)).Length;
        dealerList = new EffectDealer[cnt];

        // Registration order does not matter, because each handler lands in the slot of its own
        // effectType. A later handler reporting the same type replaces the earlier one.
        RegDealer(new DamageEffectDealer());
        RegDealer(new DamageNormalDealer());
        RegDealer(new HealEffectDealer());
        RegDealer(new AddBuffDealer());
        RegDealer(new SetBuffDealer());
        RegDealer(new DamageSpecialDealer());
        RegDealer(new AddResourcesDealer());
        RegDealer(new DelResourcesDealer());
        RegDealer(new CollectResourcesDealer());
        RegDealer(new CollectResourcesShareDealer());
        RegDealer(new SetCityLevelDealer());
        RegDealer(new SummonEffectDeal());
        RegDealer(new SummonPointEffectDeal());
        RegDealer(new ChgActorEffectDeal());
        RegDealer(new PlaySfxDeal());
        RegDealer(new SpecialEffectDealer());
        RegDealer(new DelTypeBuffEffectDealer());
        RegDealer(new DelBuffEffectDealer());
        RegDealer(new DelGroupBuffEffectDealer());
        RegDealer(new AddSpDealer());
        RegDealer(new RemoveSpDealer());
        RegDealer(new InterruptDealer());
        RegDealer(new TakeAreaDealer());
        RegDealer(new RmBuffDealer());
        RegDealer(new RmTBuffDealer());
        RegDealer(new SetHPDealer());
        RegDealer(new SetSPDealer());
        RegDealer(new DamageAbsorbDealer());
        RegDealer(new ShowNoticeDealer());
        RegDealer(new ShowSingleNoticeDealer());
        RegDealer(new UseActionDealer());
        RegDealer(new CreateEffectDeal());
        RegDealer(new DoTrigDealer());
        RegDealer(new SetAiValueDealer());
        RegDealer(new MinimapNoticeDealer());
        RegDealer(new EffectEffectDealer());
        RegDealer(new SingleMoveDealer());
        RegDealer(new RoundMoveDealer());
        RegDealer(new SoundPlayDealer());
        RegDealer(new HitSoundPlayDealer());
        RegDealer(new ChgBackGroundMusicDealer());
        RegDealer(new AddRaceSkillDealer());
        RegDealer(new SummonShareDealer());
        RegDealer(new SummonPointShareDealer());
        RegDealer(new CreateShareDealer());
        RegDealer(new ShowTutorialDealer());
        RegDealer(new TeleportDealer());
        RegDealer(new ResetCd());
        RegDealer(new PosEffectDealer());
        RegDealer(new PlayPosSfxDeal());
        RegDealer(new TeamAddCardInBattle());
        RegDealer(new StopAudioWithAudioID());
        RegDealer(new AddCDDealer());
        RegDealer(new AddBuff_S_Dealer());
        RegDealer(new PickBuffDealer());
        RegDealer(new ShakeScreenDealer());
    }

    /// <summary>
    /// A null handler is ignored. A handler whose effectType falls outside the table makes the
    /// array index throw.
    /// </summary>
    private void RegDealer(EffectDealer _dealer)
    {
        if (_dealer == null) { return; }
        dealerList[(int)_dealer.effectType] = _dealer;
    }

    /// <summary>
    /// Applies one effect. A non-positive timeline only logs an error and the call continues. A
    /// null effect info, a missing handler or a null resolved target each end the call before the
    /// handler runs.
    /// </summary>
    public void DealEffect(WCGActorLogic _caster, WCGActorLogic _target, WCGEffectSerializeInfo _effectInfo, bool _crit, bool _dodge, bool _statistics, WCGEffectVariableInfo _variableInfo, long _timeline)
    {
        if (_timeline <= 0)
        {
            Debug.LogError("Use Deal Effect in a out combat thread!");
        }
        if (_effectInfo == null) { return; }

        // effect_type is used directly as the array index, so it must stay inside the enum's
        // range.
        EffectDealer dealer = dealerList[(int)_effectInfo.effect_type];
        
        if (dealer == null)
        {
            Debug.LogError("处理器没有注册:" + _effectInfo.effect_type);
            return;
        }

        // Picks the actor the effect applies to from the caster and the original target according
        // to target_type. A null result skips the effect without logging anything.
        WCGActorLogic effectTarget = WCGBattleCommon.GetTarget(_caster, _target, _effectInfo.target_type);


        if (effectTarget == null) { return; }

        // The battle manager is taken from the caster's team, so _caster must be non-null here.
        // The handler receives both the original _target and the resolved effectTarget. The
        // handlers' variable formulas are evaluated against the original _target, not the resolved
        // one.
        dealer.DealEffect(_caster.BelongTeam.BattleMgr, _caster, _target, effectTarget, _effectInfo.effectInfo, _crit, _dodge, _statistics, _variableInfo, _timeline);

        // Runs only after the handler has run. Effects that were skipped earlier in this method
        // never reach the effect log.
        EffectLog.AddLog(_timeline, _caster, _target, _effectInfo);
    }

    /// <summary>
    /// Applies the effects in list order to the same caster and target pair. Each effect resolves
    /// its own target, so effects in one list can land on different actors.
    /// </summary>
    public void DealEffect(WCGActorLogic _caster, WCGActorLogic _target, List<WCGEffectSerializeInfo> _effectInfoList, bool _crit, bool _dodge, bool _statistics, WCGEffectVariableInfo _variableInfo, long _timeline)
    {
        for (int i = 0; i < _effectInfoList.Count; ++i)
        {
            DealEffect(_caster, _target, _effectInfoList[i], _crit, _dodge, _statistics, _variableInfo, _timeline);
        }
    }

    /// <summary>
    /// Runs the whole effect list once per target, in target order, with all targets sharing one
    /// pooled variable-info object. For example, with three targets every effect sees TAR_COUNT 3
    /// while it is resolved.
    /// </summary>
    public void DealEffect(WCGActorLogic _caster, List<WCGActorLogic> _targetList, List<WCGEffectSerializeInfo> _effectInfoList, bool _crit, bool _dodge, bool _statistics, WCGEffectVariableInfo _variableInfo, long _timeline)
    {
        // The pooled object must be handed back with pushBackCacheItem once every target has been
        // processed.
        WCGEffectVariableInfo _tarVariableInfo = WCGSingleton<WCGEffectVariableCache>.instance.popItem();

        _tarVariableInfo.setInfo(_variableInfo);
        // TAR_COUNT is written into the pooled object and not into the caller's _variableInfo.
        _tarVariableInfo.addObj(EWCGEffectVariableType.TAR_COUNT, _targetList.Count);

        for (int i = 0; i < _targetList.Count; ++i)
        {
            DealEffect(_caster, _targetList[i], _effectInfoList, _crit, _dodge, _statistics, _tarVariableInfo, _timeline);
        }

        WCGSingleton<WCGEffectVariableCache>.instance.pushBackCacheItem(_tarVariableInfo);
    }
}

/// <summary>
/// Base type for all handlers. effectType chooses the handler's slot in the manager's table, and
/// DealEffect does the work. Each subclass casts the base effect info to its own info class with
/// "as", so an info object of the wrong class arrives as null.
/// </summary>
public abstract class EffectDealer
{
    public abstract EWCGEffectType effectType { get; }

    public abstract void DealEffect(WCGBattleMgr _battleMgr, WCGActorLogic _caster, WCGActorLogic _target, WCGActorLogic effectTarget, _AWCGEffectInfo _effectInfo, bool _crit, bool _dodge, bool _statistics, WCGEffectVariableInfo _variableInfo, long _timeline);
}

//伤害
public class DamageEffectDealer : EffectDealer
{
    public override EWCGEffectType effectType
    {
        get
        {
            return EWCGEffectType.DMG;
        }
    }

    /// <summary>
    /// Damage is BaseValue plus attack*AttRate/10000 plus pow*PowRate/10000 plus a variable term,
    /// with rates in units of 1/10000. It uses the caster's attack type and passes true/false to
    /// the two Injured flags that follow the attack type. DMG_N passes false/false and DMG_X passes
    /// true/true.
    /// </summary>
    public override void DealEffect(WCGBattleMgr _battleMgr, WCGActorLogic _caster, WCGActorLogic _target, WCGActorLogic effectTarget, _AWCGEffectInfo _effectInfo, bool _crit, bool _dodge, bool _statistics, WCGEffectVariableInfo _variableInfo, long _timeline)
    {
        WCGEffectDmg info = _effectInfo as WCGEffectDmg;

        // A dead target is skipped before any calculation, so it takes no damage and fires no
        // trigger.
        if (effectTarget.IsDeath()) { return; }

        // Worked example: BaseValue 50, attack 200 with AttRate 15000, pow 80 with PowRate 5000,
        // and a variable term of 0 give 50 + 300 + 40 = 390.
        float damage = info.BaseValue + _caster.attack * info.AttRate / 10000.0f + _caster.pow * info.PowRate / 10000.0f + WCGSingleton<WCGVariableDeal>.instance.CalculateVariableResult(_caster, _target, info.VariableObj, _variableInfo, _timeline);

        effectTarget.Injured(_caster, damage, info.DmgType, _caster.ActorRef.attack_type, true, false, _crit, _dodge, _statistics, _timeline);

        //己方防御单位被伤害后引发动作（触发式被防御位置引发）
        if (damage > 0 && effectTarget.BelongTeam == effectTarget.BelongTeam.BattleMgr.SelfTeam)
        {
            // The trigger check uses the damage computed above, before Injured applies it,
            // together with whether the target's team is the battle's SelfTeam.
            WCGBattleTriggerMonoTask.dealAction(effectTarget.BelongTeam.BattleMgr.BattleTrigger, effectTarget.CenterPos, _timeline);
        }
    }
}

//伤害-无暴击，无几率闪避，无伤害数字，伤害加字
public class DamageNormalDealer : EffectDealer
{
    public override EWCGEffectType effectType
    {
        get
        {
            return EWCGEffectType.DMG_N;
        }
    }

    public override void DealEffect(WCGBattleMgr _battleMgr, WCGActorLogic _caster, WCGActorLogic _target, WCGActorLogic effectTarget, _AWCGEffectInfo _effectInfo, bool _crit, bool _dodge, bool _statistics, WCGEffectVariableInfo _variableInfo, long _timeline)
    {
        // Uses the same formula and death check as DMG, but passes false for both flags after the
        // attack type and never fires the defence trigger.
        WCGEffectDmgNormal info = _effectInfo as WCGEffectDmgNormal;

        if (effectTarget.IsDeath()) { return; }

        float damage = info.BaseValue + _caster.attack * info.AttRate / 10000.0f + _caster.pow * info.PowRate / 10000.0f + WCGSingleton<WCGVariableDeal>.instance.CalculateVariableResult(_caster, _target, info.VariableObj, _variableInfo, _timeline);

        effectTarget.Injured(_caster, damage, info.DmgType, _caster.ActorRef.attack_type, false, false, _crit, _dodge, _statistics, _timeline);
    }
}

//伤害吸收
public class DamageAbsorbDealer : EffectDealer
{
    public override EWCGEffectType effectType
    {
        get
        {
            return EWCGEffectType.DMG_X;
        }
    }

    /// <summary>
    /// Uses the same formula, death check and self-team trigger as DMG. The only difference is that
    /// the second flag after the attack type is passed as true.
    /// </summary>
    public override void DealEffect(WCGBattleMgr _battleMgr, WCGActorLogic _caster, WCGActorLogic _target, WCGActorLogic effectTarget, _AWCGEffectInfo _effectInfo, bool _crit, bool _dodge, bool _statistics, WCGEffectVariableInfo _variableInfo, long _timeline)
    {
        WCGEffectDmgAbsorb info = _effectInfo as WCGEffectDmgAbsorb;

        if (effectTarget.IsDeath()) { return; }

        float damage = info.BaseValue + _caster.attack * info.AttRate / 10000.0f + _caster.pow * info.PowRate / 10000.0f + WCGSingleton<WCGVariableDeal>.instance.CalculateVariableResult(_caster, _target, info.VariableObj, _variableInfo, _timeline);

        effectTarget.Injured(_caster, damage, info.DmgType, _caster.ActorRef.attack_type, true, true, _crit, _dodge, _statistics, _timeline);

        //己方防御单位被伤害后引发动作（触发式被防御位置引发）
        if (damage > 0 && effectTarget.BelongTeam == effectTarget.BelongTeam.BattleMgr.SelfTeam)
        {
            WCGBattleTriggerMonoTask.dealAction(effectTarget.BelongTeam.BattleMgr.BattleTrigger, effectTarget.CenterPos, _timeline);
        }
    }
}

//治疗
public class HealEffectDealer : EffectDealer
{
    public override EWCGEffectType effectType
    {
        get
        {
            return EWCGEffectType.HEAL;
        }
    }

    /// <summary>
    /// Heal is BaseValue plus pow*PowRate/10000 plus a variable term, and attack plays no part. For
    /// example, BaseValue 10, pow 100 and PowRate 20000 give 10 + 200 = 210.
    /// </summary>
    public override void DealEffect(WCGBattleMgr _battleMgr, WCGActorLogic _caster, WCGActorLogic _target, WCGActorLogic effectTarget, _AWCGEffectInfo _effectInfo, bool _crit, bool _dodge, bool _statistics, WCGEffectVariableInfo _variableInfo, long _timeline)
    {
        // A dead target receives no heal.
        if (effectTarget.IsDeath()) { return; }

        WCGEffectHeal info = _effectInfo as WCGEffectHeal;

        float heal = info.BaseValue + _caster.pow * info.PowRate / 10000.0f + WCGSingleton<WCGVariableDeal>.instance.CalculateVariableResult(_caster, _target, info.VariableObj, _variableInfo, _timeline);

        effectTarget.Heal(_caster, heal, _statistics, _timeline);
    }
}

//添加buff
public class AddBuffDealer : EffectDealer
{
    public override EWCGEffectType effectType
    {
        get
        {
            return EWCGEffectType.ADD_BUF;
        }
    }

    public override void DealEffect(WCGBattleMgr _battleMgr, WCGActorLogic _caster, WCGActorLogic _target, WCGActorLogic effectTarget, _AWCGEffectInfo _effectInfo, bool _crit, bool _dodge, bool _statistics, WCGEffectVariableInfo _variableInfo, long _timeline)
    {
        if (effectTarget.IsDeath()) { return; }

        WCGEffectAddBuff info = _effectInfo as WCGEffectAddBuff;

        // Each variable result is cast to int before it is added, which truncates toward zero. For
        // example, BuffTime 5 with a variable result of 2.9 gives 7, and with -1.5 gives 4.
        int buffTime = info.BuffTime + (int)WCGSingleton<WCGVariableDeal>.instance.CalculateVariableResult(_caster, _target, info.TimeVariable, _variableInfo, _timeline);
        int buffLayer = info.BuffLayer + (int)WCGSingleton<WCGVariableDeal>.instance.CalculateVariableResult(_caster, _target, info.LayerVariable, _variableInfo, _timeline);

        // A dead target gets no buff, because of the check at the top of this method.
        effectTarget.AddBuff(_caster, info.BuffID, buffTime, buffLayer, _timeline);
    }
}

//移除buff
public class RmBuffDealer : EffectDealer
{
    public override EWCGEffectType effectType
    {
        get
        {
            return EWCGEffectType.RM_BUF;
        }
    }

    public override void DealEffect(WCGBattleMgr _battleMgr, WCGActorLogic _caster, WCGActorLogic _target, WCGActorLogic effectTarget, _AWCGEffectInfo _effectInfo, bool _crit, bool _dodge, bool _statistics, WCGEffectVariableInfo _variableInfo, long _timeline)
    {
        // There is no death check here, so buff layers are removed from dead actors as well.
        WCGEffectRmBuff info = _effectInfo as WCGEffectRmBuff;

        int buffLayer = info.BuffLayer + (int)WCGSingleton<WCGVariableDeal>.instance.CalculateVariableResult(_caster, _target, info.LayerVariable, _variableInfo, _timeline);

        effectTarget.RmBuff(_caster, info.BuffID, buffLayer, _timeline);
    }
}

//移除buff
public class RmTBuffDealer : EffectDealer
{
    public override EWCGEffectType effectType
    {
        get
        {
            return EWCGEffectType.RM_T_BUF;
        }
    }

    public override void DealEffect(WCGBattleMgr _battleMgr, WCGActorLogic _caster, WCGActorLogic _target, WCGActorLogic effectTarget, _AWCGEffectInfo _effectInfo, bool _crit, bool _dodge, bool _statistics, WCGEffectVariableInfo _variableInfo, long _timeline)
    {
        // Removes layers by buff group ID instead of a single buff ID, with the same truncated
        // variable layer adjustment as RM_BUF.
        WCGEffectRmTBuff info = _effectInfo as WCGEffectRmTBuff;

        int buffLayer = info.BuffLayer + (int)WCGSingleton<WCGVariableDeal>.instance.CalculateVariableResult(_caster, _target, info.LayerVariable, _variableInfo, _timeline);

        effectTarget.RmTBuff(_caster, info.BuffGroupID, buffLayer, _timeline);
    }
}

//设置buff
public class SetBuffDealer : EffectDealer
{
    public override EWCGEffectType effectType
    {
        get
        {
            return EWCGEffectType.SET_BUF;
        }
    }

    public override void DealEffect(WCGBattleMgr _battleMgr, WCGActorLogic _caster, WCGActorLogic _target, WCGActorLogic effectTarget, _AWCGEffectInfo _effectInfo, bool _crit, bool _dodge, bool _statistics, WCGEffectVariableInfo _variableInfo, long _timeline)
    {
        // Computes time and layers the same way as ADD_BUF and passes them to SetBuff. Unlike
        // ADD_BUF it has no death check.
        WCGEffectSetBuff info = _effectInfo as WCGEffectSetBuff;

        int buffTime = info.BuffTime + (int)WCGSingleton<WCGVariableDeal>.instance.CalculateVariableResult(_caster, _target, info.TimeVariable, _variableInfo, _timeline);
        int buffLayer = info.BuffLayer + (int)WCGSingleton<WCGVariableDeal>.instance.CalculateVariableResult(_caster, _target, info.LayerVariable, _variableInfo, _timeline);

        effectTarget.SetBuff(_caster, info.BuffID, buffTime, buffLayer, _timeline);
    }
}

//特殊伤害
public class DamageSpecialDealer : EffectDealer
{
    public override EWCGEffectType effectType
    {
        get
        {
            return EWCGEffectType.DMG_S;
        }
    }

    public override void DealEffect(WCGBattleMgr _battleMgr, WCGActorLogic _caster, WCGActorLogic _target, WCGActorLogic effectTarget, _AWCGEffectInfo _effectInfo, bool _crit, bool _dodge, bool _statistics, WCGEffectVariableInfo _variableInfo, long _timeline)
    {
        WCGEffectDmgSpecial info = _effectInfo as WCGEffectDmgSpecial;

        // Takes the attack type from the effect config instead of from the caster. It has no death
        // check and fires no defence trigger.
        float damage = info.BaseValue + _caster.attack * info.AttRate / 10000.0f + _caster.pow * info.PowRate / 10000.0f + WCGSingleton<WCGVariableDeal>.instance.CalculateVariableResult(_caster, _target, info.VariableObj, _variableInfo, _timeline);

        effectTarget.Injured(_caster, damage, info.DmgType, info.AtkType, true, false, _crit, _dodge, _statistics, _timeline);
    }
}

//增加资源
public class AddResourcesDealer : EffectDealer
{
    public override EWCGEffectType effectType
    {
        get
        {
            return EWCGEffectType.ADD_RES;
        }
    }

    public override void DealEffect(WCGBattleMgr _battleMgr, WCGActorLogic _caster, WCGActorLogic _target, WCGActorLogic effectTarget, _AWCGEffectInfo _effectInfo, bool _crit, bool _dodge, bool _statistics, WCGEffectVariableInfo _variableInfo, long _timeline)
    {
        WCGEffectAddResources info = _effectInfo as WCGEffectAddResources;

        // The amount is floored at 1. For example, Number 0 with a variable result of -5 still
        // adds 1.
        float resNum = info.Number + WCGSingleton<WCGVariableDeal>.instance.CalculateVariableResult(_caster, _target, info.NumberVariable, _variableInfo, _timeline);

        if(resNum < 1) {
            resNum = 1;
        }

        // Resources always go to the effect target's team, not to the caster's team.
        effectTarget.BelongTeam.ResourceMgr.AddResources(info.ResourceType, resNum, _timeline);

        // The tip shows the amount truncated to int, so 2.7 is displayed as 2. It is skipped when
        // the actor has no view.
        if (effectTarget.ActorView != null) effectTarget.ActorView.showResourceInfo(EWCGResourceTipType.ADD, info.ResourceType, (int)resNum, _timeline);

        // Collection statistics are recorded only when _statistics is false.
        if (!_statistics) { effectTarget.BelongTeam.DataAnalysisMgr.addGetCreepsResNum(info.ResourceType, resNum); }

        _AWCGGStageBattle.instance.onAddResources(effectTarget.BelongTeam, info.ResourceType, resNum, WCGResourceSourcesType.ADD_RES);

        //分享
        WCGBattleTeam tempTeam = null;
        // Every team in shareaResTeamList receives the full amount, not a split share. For
        // example, 10 gold with two sharing teams adds 30 in total.
        for (int i = 0; i < effectTarget.BelongTeam.shareaResTeamList.Count; ++i)
        {
            tempTeam = effectTarget.BelongTeam.shareaResTeamList[i];

            tempTeam.ResourceMgr.AddResources(info.ResourceType, resNum, _timeline);

            if (!_statistics) { tempTeam.DataAnalysisMgr.addGetCreepsResNum(info.ResourceType, resNum); }

            // The event is raised with the sharing team that received the resources.
            _AWCGGStageBattle.instance.onAddResources(tempTeam, info.ResourceType, resNum, WCGResourceSourcesType.ADD_RES);

            // The tip for each sharing team is shown on the effect target's own view.
            if (effectTarget.ActorView != null) effectTarget.ActorView.showResourceInfo(tempTeam, EWCGResourceTipType.ADD, info.ResourceType, (int)resNum, _timeline);
        }
        
    }
}

//减少资源
public class DelResourcesDealer : EffectDealer
{
    public override EWCGEffectType effectType
    {
        get
        {
            return EWCGEffectType.DEL_RES;
        }
    }

    public override void DealEffect(WCGBattleMgr _battleMgr, WCGActorLogic _caster, WCGActorLogic _target, WCGActorLogic effectTarget, _AWCGEffectInfo _effectInfo, bool _crit, bool _dodge, bool _statistics, WCGEffectVariableInfo _variableInfo, long _timeline)
    {
        WCGEffectDelResources info = _effectInfo as WCGEffectDelResources;

        // There is no floor here, so a negative variable result can push the amount below zero.
        float resNum = info.Number + WCGSingleton<WCGVariableDeal>.instance.CalculateVariableResult(_caster, _target, info.NumberVariable, _variableInfo, _timeline);

        effectTarget.BelongTeam.ResourceMgr.RemoveResources(info.ResourceType, resNum, _timeline);
    }
}

//收集资源
public class CollectResourcesDealer : EffectDealer
{
    public override EWCGEffectType effectType
    {
        get
        {
            return EWCGEffectType.COLL_RES;
        }
    }

    public override void DealEffect(WCGBattleMgr _battleMgr, WCGActorLogic _caster, WCGActorLogic _target, WCGActorLogic effectTarget, _AWCGEffectInfo _effectInfo, bool _crit, bool _dodge, bool _statistics, WCGEffectVariableInfo _variableInfo, long _timeline)
    {
        WCGEffectCollectResources info = _effectInfo as WCGEffectCollectResources;

        // Gross amount before the team's collect bonus and the waste share are applied.
        float resNum = info.Number + WCGSingleton<WCGVariableDeal>.instance.CalculateVariableResult(_caster, _target, info.NumberVariable, _variableInfo, _timeline);

        // Resource types other than GOLD get no collect bonus.
        float collectPer = 0;
        // GOLD uses COLLECT_PER and ROUGH uses ROUGH_COLLECT_PER; every other type keeps a bonus
        // of 0.
        if (info.ResourceType == EWCGResouceType.GOLD) {
            collectPer = effectTarget.BelongTeam.GetProperty(EWCGTeamPropertyType.COLLECT_PER);
        }
        else if (info.ResourceType == EWCGResouceType.ROUGH)
        {
            collectPer = effectTarget.BelongTeam.GetProperty(EWCGTeamPropertyType.ROUGH_COLLECT_PER);
        }
        // The bonus is in units of 1/10000. For example, collectPer 2000 turns 100 into 120.
        resNum *= (1 + collectPer / 10000);

        // The team keeps the fraction PopulationResRewardPer, and the rest counts as waste. For
        // example, 120 with 0.75 gives 30 waste and 90 kept.
        float wasteResNum = resNum * ( 1 - effectTarget.BelongTeam.PopulationResRewardPer);
        resNum -= wasteResNum;


        effectTarget.BelongTeam.ResourceMgr.AddResources(info.ResourceType, resNum, _timeline);
        // Waste is reported separately and is never added to the team's resources.
        _AWCGGStageBattle.instance.onResourcesWaste(effectTarget.BelongTeam, info.ResourceType, wasteResNum);

        // The event receives the net amount after the bonus and the waste deduction.
        _AWCGGStageBattle.instance.onAddResources(effectTarget.BelongTeam, info.ResourceType, resNum, WCGResourceSourcesType.COLLECT);

        if (effectTarget.ActorView != null) effectTarget.ActorView.showResourceInfo(EWCGResourceTipType.ADD, info.ResourceType, (int)resNum, _timeline);
    }
}

//收集资源——本队和分享队
public class CollectResourcesShareDealer : EffectDealer
{
    public override EWCGEffectType effectType
    {
        get
        {
            return EWCGEffectType.COLL_RES_SHARE;
        }
    }

    public override void DealEffect(WCGBattleMgr _battleMgr, WCGActorLogic _caster, WCGActorLogic _target, WCGActorLogic effectTarget, _AWCGEffectInfo _effectInfo, bool _crit, bool _dodge, bool _statistics, WCGEffectVariableInfo _variableInfo, long _timeline)
    {
        WCGEffectCollectResourcesShare info = _effectInfo as WCGEffectCollectResourcesShare;

        float resNum = info.Number + WCGSingleton<WCGVariableDeal>.instance.CalculateVariableResult(_caster, _target, info.NumberVariable, _variableInfo, _timeline);

        // collectRes returns the amount that actually reached the team's base resources. That
        // value is shown in the tip, while onAddResources below receives the full resNum.
        float realAddToBaseRes = effectTarget.BelongTeam.collectRes(info.ResourceType, resNum, _timeline);

        if (effectTarget.ActorView != null) effectTarget.ActorView.showResourceInfo(EWCGResourceTipType.ADD, info.ResourceType, (int)realAddToBaseRes, _timeline);

        _AWCGGStageBattle.instance.onAddResources(effectTarget.BelongTeam, info.ResourceType, resNum, WCGResourceSourcesType.COLLECT_SHARE);

        WCGBattleTeam tempTeam = null;
        // Each sharing team runs its own collectRes with the full resNum, so the amount each of
        // them shows can differ from what the others show.
        for (int i = 0; i < effectTarget.BelongTeam.shareaResTeamList.Count; ++i)
        {
            tempTeam = effectTarget.BelongTeam.shareaResTeamList[i];

            realAddToBaseRes = tempTeam.collectRes(info.ResourceType, resNum, _timeline);

            if (effectTarget.ActorView != null) effectTarget.ActorView.showResourceInfo(tempTeam, EWCGResourceTipType.ADD, info.ResourceType, (int)realAddToBaseRes, _timeline);

            _AWCGGStageBattle.instance.onAddResources(tempTeam, info.ResourceType, resNum, WCGResourceSourcesType.COLLECT_SHARE);
        }

        

    }
}

//设置主城等级
public class SetCityLevelDealer : EffectDealer
{
    public override EWCGEffectType effectType
    {
        get
        {
            return EWCGEffectType.SET_CITY_LV;
        }
    }

    public override void DealEffect(WCGBattleMgr _battleMgr, WCGActorLogic _caster, WCGActorLogic _target, WCGActorLogic effectTarget, _AWCGEffectInfo _effectInfo, bool _crit, bool _dodge, bool _statistics, WCGEffectVariableInfo _variableInfo, long _timeline)
    {
        WCGEffectSetCityLevel info = _effectInfo as WCGEffectSetCityLevel;

        // Level = BaseValue plus the variable term, truncated to int when passed to SetCityLevel.
        float finalVal = info.BaseValue + WCGSingleton<WCGVariableDeal>.instance.CalculateVariableResult(_caster, _target, info.ValueVariable, _variableInfo, _timeline);

        effectTarget.BelongTeam.SetCityLevel((int)finalVal);
    }
}

//召唤
public class SummonEffectDeal : EffectDealer
{
    public override EWCGEffectType effectType
    {
        get
        {
            return EWCGEffectType.SUMMON;
        }
    }

    public override void DealEffect(WCGBattleMgr _battleMgr, WCGActorLogic _caster, WCGActorLogic _target, WCGActorLogic effectTarget, _AWCGEffectInfo _effectInfo, bool _crit, bool _dodge, bool _statistics, WCGEffectVariableInfo _variableInfo, long _timeline)
    {
        WCGEffectSummon info = _effectInfo as WCGEffectSummon;
        // Maps the configured unit type and actor ID through the effect target's race. A result of
        // 0 makes the effect do nothing, without logging.
        long refid = WCGRaceRefObj.GetActorID(effectTarget.BelongTeam.RaceObj, info.UnitType, info.ActorID);

        if (refid == 0) { return; }

        // Absolute map coordinates built from the two variable results, each converted by
        // DLCommon.toInt.
        DLMapPos pos = new DLMapPos( DLCommon.toInt(WCGSingleton<WCGVariableDeal>.instance.CalculateVariableResult(_caster, _target, info.PosX, _variableInfo, _timeline)),
                                            DLCommon.toInt(WCGSingleton<WCGVariableDeal>.instance.CalculateVariableResult(_caster, _target, info.PosZ, _variableInfo, _timeline)));

        // The variable term is truncated toward zero before it is added to the base level.
        int level = info.Level + (int)WCGSingleton<WCGVariableDeal>.instance.CalculateVariableResult(_caster, _target, info.LevelVariable, _variableInfo, _timeline);


        WCGActorRefObj actor_ref = WCGSingleton<WCGRefCoreMgr>.instance.actorMap.getRef(refid);
        if (actor_ref == null)
        {
            Debug.LogError("配置角色不存在 id: " + refid);
            return;
        }

        // Buildings and actors that ignore collision are created exactly at pos. Other actors need
        // a free cell found by an expanding search from pos for their move_type, and if none is
        // found the effect logs an error and creates nothing.
        if (actor_ref.actor_type == EWCGActorType.BUILDING || actor_ref.ignore_collide)
        {
            // The new actor joins the effect target's team in the DEFENCE state. The effect target
            // itself is also passed to CreateActor.
            effectTarget.BelongTeam.BattleMgr.CreateActor(pos, effectTarget.BelongTeam, actor_ref, level, null, effectTarget, EWCGActorOpState.DEFENCE, _timeline);
        }   
        else
        {
            DLMapPos findEmptyPoint = WCGSingleton<WCGBattleMapExpandFieldDealer>.instance.tryGetSingleExpandEmptyPoint(effectTarget.BelongTeam.BattleMgr.Map, pos.x, pos.z, actor_ref.move_type, -1, -1);
            if (object.ReferenceEquals(null, findEmptyPoint))
            {
                Debug.LogError("Get Empty Point Err! pos: " + pos.ToString());
                return;
            }

            effectTarget.BelongTeam.BattleMgr.CreateActor(findEmptyPoint, effectTarget.BelongTeam, actor_ref, level, null, effectTarget, EWCGActorOpState.DEFENCE, _timeline);
        }
    }
}

//在点位召唤
public class SummonPointEffectDeal : EffectDealer
{
    public override EWCGEffectType effectType
    {
        get
        {
            return EWCGEffectType.SUMMON_POINT;
        }
    }

    public override void DealEffect(WCGBattleMgr _battleMgr, WCGActorLogic _caster, WCGActorLogic _target, WCGActorLogic effectTarget, _AWCGEffectInfo _effectInfo, bool _crit, bool _dodge, bool _statistics, WCGEffectVariableInfo _variableInfo, long _timeline)
    {
        WCGEffectSummonPoint info = _effectInfo as WCGEffectSummonPoint;
        // Works like SUMMON, except that the position is an offset from a map point. For example,
        // a point at (10,4) with PosX 2 and PosZ -1 gives (12,3).
        long refid = WCGRaceRefObj.GetActorID(effectTarget.BelongTeam.RaceObj, info.UnitType, info.ActorID);

        if (refid == 0) { return; }
        // Looks up the point in the battle's map reference. A missing point logs an error and
        // stops the effect before anything is created.
        WCGPointObj point = effectTarget.BelongTeam.BattleMgr.MapRef.getPoint(info.PointId);

        if (point == null)
        {
            Debug.LogError("Can not find point for Id: " + info.PointId);
            return;
        }

        DLMapPos pos = new DLMapPos( point.pos.x + DLCommon.toInt(WCGSingleton<WCGVariableDeal>.instance.CalculateVariableResult(_caster, _target, info.PosX, _variableInfo, _timeline)),
                                            point.pos.z + DLCommon.toInt(WCGSingleton<WCGVariableDeal>.instance.CalculateVariableResult(_caster, _target, info.PosZ, _variableInfo, _timeline)));

        int level = info.Level + (int)WCGSingleton<WCGVariableDeal>.instance.CalculateVariableResult(_caster, _target, info.LevelVariable, _variableInfo, _timeline);


        WCGActorRefObj actor_ref = WCGSingleton<WCGRefCoreMgr>.instance.actorMap.getRef(refid);
        if (actor_ref == null)
        {
            Debug.LogError("配置角色不存在 id: " + refid);
            return;
        }

        // Uses the same placement rule as SUMMON: exact placement for buildings and actors that
        // ignore collision, and a free-cell search for the rest.
        if (actor_ref.actor_type == EWCGActorType.BUILDING || actor_ref.ignore_collide)
        {
            effectTarget.BelongTeam.BattleMgr.CreateActor(pos, effectTarget.BelongTeam, actor_ref, level, null, effectTarget, EWCGActorOpState.DEFENCE, _timeline);
        }
        else
        {
            DLMapPos findEmptyPoint = WCGSingleton<WCGBattleMapExpandFieldDealer>.instance.tryGetSingleExpandEmptyPoint(effectTarget.BelongTeam.BattleMgr.Map, pos.x, pos.z, actor_ref.move_type, -1, -1);
            if (object.ReferenceEquals(null, findEmptyPoint))
            {
                Debug.LogError("Get Empty Point Err! pos: " + pos.ToString());
                return;
            }

            effectTarget.BelongTeam.BattleMgr.CreateActor(findEmptyPoint, effectTarget.BelongTeam, actor_ref, level, null, effectTarget, EWCGActorOpState.DEFENCE, _timeline);
        }
    }
}

/// <summary>
/// Works like SUMMON but creates info.count actors from one computed position and level. The
/// reference data is validated once, before the loop.
/// </summary>
public class CreateEffectDeal : EffectDealer
{
    public override EWCGEffectType effectType
    {
        get
        {
            return EWCGEffectType.CREATE;
        }
    }

    public override void DealEffect(WCGBattleMgr _battleMgr, WCGActorLogic _caster, WCGActorLogic _target, WCGActorLogic effectTarget, _AWCGEffectInfo _effectInfo, bool _crit, bool _dodge, bool _statistics, WCGEffectVariableInfo _variableInfo, long _timeline)
    {
        WCGEffectCreate info = _effectInfo as WCGEffectCreate;
        long refid = WCGRaceRefObj.GetActorID(effectTarget.BelongTeam.RaceObj, info.UnitType, info.ActorID);

        if (refid == 0) { return; }

        DLMapPos pos = new DLMapPos(DLCommon.toInt(WCGSingleton<WCGVariableDeal>.instance.CalculateVariableResult(_caster, _target, info.PosX, _variableInfo, _timeline)),
                                            DLCommon.toInt(WCGSingleton<WCGVariableDeal>.instance.CalculateVariableResult(_caster, _target, info.PosZ, _variableInfo, _timeline)));

        int level = info.Level + (int)WCGSingleton<WCGVariableDeal>.instance.CalculateVariableResult(_caster, _target, info.LevelVariable, _variableInfo, _timeline);

        WCGActorRefObj actor_ref = WCGSingleton<WCGRefCoreMgr>.instance.actorMap.getRef(refid);

        if (actor_ref == null)
        {
            Debug.LogError("配置角色不存在 id: " + refid);
            return;
        }

        // A count of zero or less creates nothing. Each collidable actor runs a fresh free-cell
        // search from the same pos. If one search fails, the method returns: actors already
        // created stay, and the remaining ones are not created.
        for (int i = 0; i < info.count; i++ ) { 
            if (actor_ref.actor_type == EWCGActorType.BUILDING || actor_ref.ignore_collide)
            {
                effectTarget.BelongTeam.BattleMgr.CreateActor(pos, effectTarget.BelongTeam, actor_ref, level, null, effectTarget, EWCGActorOpState.DEFENCE, _timeline);
            }
            else
            {
                DLMapPos findEmptyPoint = WCGSingleton<WCGBattleMapExpandFieldDealer>.instance.tryGetSingleExpandEmptyPoint(effectTarget.BelongTeam.BattleMgr.Map, pos.x, pos.z, actor_ref.move_type, -1, -1);
                if (object.ReferenceEquals(null, findEmptyPoint))
                {
                    Debug.LogError("Get Empty Point Err! pos: " + pos.ToString());
                    return;
                }

                effectTarget.BelongTeam.BattleMgr.CreateActor(findEmptyPoint, effectTarget.BelongTeam, actor_ref, level, null, effectTarget, EWCGActorOpState.DEFENCE, _timeline);
            }
        }
    }
}
