/*
 * Runs a team's triggers when the team fires them. The manager keeps a dealer per trigger type in
 * an array indexed by the type's int value; the public dealTrigger walks a list of trigger objects
 * in order and hands each one's triggerInfo to the matching dealer. SummonTrigger creates an actor
 * at the target position. EffectIDTrigger, for each effect id, plays the effect's sfx at the
 * target view position, then collects the actors in the effect's range, sorts them, filters them
 * and applies the effect to those left.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 队伍触发机使用的策略
/// </summary>
public class WCGTeamTriggerDealMgr : WCGSingleton<WCGTeamTriggerDealMgr>
{
    #region Constructor

    /// <summary>
    /// Indexed by the trigger type's int value. A trigger type with no registered dealer logs an
    /// error and does nothing.
    /// </summary>
    private TeamTriggerDealer[] dealerList;
    public WCGTeamTriggerDealMgr()
    {
        int _typeCnt = System.Enum.GetValues(typeof(EWCGTeamTriggerType)).Length;
        dealerList = new TeamTriggerDealer[_typeCnt];

        RegDealer(new SummonTrigger());
        RegDealer(new EffectIDTrigger());
    }

    #endregion

    #region 管理处理器

    /// <summary>
    /// 注册策略
    /// </summary>
    private void RegDealer(TeamTriggerDealer _dealer)
    {
        if (_dealer == null)
        {
            return;
        }

        // Slots are indexed by the enum's int value; a later dealer with the same TriggerType
        // replaces an earlier one.
        dealerList[(int)_dealer.TriggerType] = _dealer;
    }
    #endregion

    #region delaTrigger

    private void dealTrigger(WCGBattleTeam _team, _AWCGAIBasicTarInfo _target, _AWCGBasicTeamTrigger _trigger,long _timeline)
    {
        if (_trigger == null)
        {
            return;
        }

        // An unregistered type is logged and skipped, so the rest of the list still runs.
        TeamTriggerDealer _dealer = dealerList[(int)_trigger.triggerType];
        if (_dealer == null)
        {
            Debug.LogError("处理器没有注册:" + _trigger.triggerType);
            return;
        }

        _dealer.dealTrigger(_team, _target, _trigger,_timeline);
    }

    /// <summary>
    /// Triggers run in list order and null entries are skipped; a null or empty list does nothing.
    /// </summary>
    public void dealTrigger(List<WCGTeamTriggerObj> _triggerList, WCGBattleTeam _team, _AWCGAIBasicTarInfo _target,long _timeline)
    {
        if (_triggerList == null || _triggerList.Count <= 0)
        {
            return;
        }

        WCGTeamTriggerObj _condition = null;
        for (int i = 0; i < _triggerList.Count; i++)
        {
            _condition = _triggerList[i];
            if (_condition == null)
            {
                continue;
            }

            dealTrigger(_team, _target, _condition.triggerInfo,_timeline);
        }
    }
    #endregion
}

/// <summary>
/// 队伍触发时，默认的处理动作
/// </summary>
public abstract class TeamTriggerDealer
{
    #region 属性

    /// <summary>
    /// 需要处理的事件类型
    /// </summary>
    public abstract EWCGTeamTriggerType TriggerType { get; }

    #endregion

    #region 方法

    /// <summary>
    /// 处理事件
    /// </summary>
    public abstract void dealTrigger(WCGBattleTeam _team, _AWCGAIBasicTarInfo _target, _AWCGBasicTeamTrigger _trigger, long _timeline);
    #endregion
}

/// <summary>
/// 召唤Ai触发
/// </summary>
public class SummonTrigger : TeamTriggerDealer
{
    #region TeamTriggerDealer

    public override EWCGTeamTriggerType TriggerType
    {
        get
        {
            return EWCGTeamTriggerType.SUMMON;
        }
    }

    public override void dealTrigger(WCGBattleTeam _team, _AWCGAIBasicTarInfo _target, _AWCGBasicTeamTrigger _trigger,long _timeline)
    {
        WCGTeamTriggerSummon sumCondition = _trigger as WCGTeamTriggerSummon;
        // An id of 0 is treated as nothing to summon, and the trigger does nothing.
        long actorId = WCGRaceRefObj.GetActorID(_team.RaceObj, sumCondition.UnitType, sumCondition.ActorId);
        if(actorId == 0)
        {
            return;
        }

        // The summoned actor is placed at the target's map position, belongs to _team, uses the
        // trigger's Level and starts in the DEFENCE operating state.
        _team.BattleMgr.CreateActor(_target.tarPos, _team, actorId, sumCondition.Level, null, null, EWCGActorOpState.DEFENCE,_timeline);
    }
    #endregion
}

/// <summary>
/// 效果ID作用触发
/// </summary>
public class EffectIDTrigger : TeamTriggerDealer
{
    public override EWCGTeamTriggerType TriggerType
    {
        get
        {
            return EWCGTeamTriggerType.EFFECT_ID;
        }
    }

    public override void dealTrigger(WCGBattleTeam _team, _AWCGAIBasicTarInfo _target, _AWCGBasicTeamTrigger _trigger,long _timeline)
    {
        WCGTeamTriggerEffectID _dealer = _trigger as WCGTeamTriggerEffectID;

        // Every effect in the list uses the same forward direction for its range query.
        WCGVector tarVec = WCGVector.createForward();

        WCGEffectRefObj effectObj = null;
        for (int i = 0; i < _dealer.EffectList.Count;++i)
        {
            // An id with no effect reference is logged and skipped without stopping the remaining
            // ids.
            effectObj = WCGSingleton<WCGRefCoreMgr>.instance.effectMap.getRef(_dealer.EffectList[i]);
            if (effectObj == null)
            {
                Debug.LogError("对应的效果没有找到id:" + _dealer.EffectList[i]);
                continue;
            }

            DLMapPos _pos = _target.tarPos;

            for (int k = 0; k < effectObj.sfx_id.Count; ++k)
            {
                // The sfx play before any actors are collected, so they show even when no actor is
                // in range.
                WCGPlayTimerSfxMonoTask.dealAction(_target.tarViewPos, effectObj.sfx_id[k]);
            }

            // The list is borrowed from BattleMgr's pool. The finally block returns it on every
            // path, including the `continue` for an empty result and any exception.
            List<WCGActorLogic> actorList = _team.BattleMgr.popNewActorList();
            try
            {
                _team.BattleMgr.GetRangeActorList(_team, effectObj, _pos, tarVec, actorList);
                if (actorList == null || actorList.Count<=0)
                {
                    continue;
                }

                //排序
                WCGCommon.sortAscList(actorList, WCGSingleton<WCGSortConditionDealMgr>.instance.GetComparison(effectObj.sort_condition, _pos));
                //筛选
                WCGSingleton<WCGBothConditionDealerMgr>.instance.ValidActorList(null, actorList, effectObj.condition_info_list, effectObj.effect_target_count, effectObj.select_all, _timeline);
                //处理
                WCGSingleton<WCGEffectDealerMgr>.instance.DealEffect(null, actorList, effectObj.effect_info_list, effectObj.use_crit, effectObj.use_dodge, effectObj.shield_statistics, null, _timeline);

            }
            finally
            {
                _team.BattleMgr.pushBackActorList(actorList);
            }
        }
    }
}
