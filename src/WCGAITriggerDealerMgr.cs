/*
 * Runs actor AI triggers at a battle timeline. The manager maps each EWCGAITriggerType to one
 * AITriggerDealer in an array filled in the constructor. dealTrigger on a list sends each entry's
 * triggerInfo, with the acting actor and timeline, to the dealer for its type in list order. The
 * dealers below change the actor's indexed AI values, apply effects to the actor, run or queue
 * commands on the team's BattleMgr, show notices, play sounds, add cards and declare wins, losses
 * or draws. Each trigger that reaches a dealer is logged to TriggerLog after the dealer runs.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


public class WCGAITriggerDealerMgr : WCGSingleton<WCGAITriggerDealerMgr>
{
    private AITriggerDealer[] dealerList;
    public WCGAITriggerDealerMgr()
    {
        int count = Enum.GetValues(typeof(EWCGAITriggerType)).Length;
        // The array is sized by the number of EWCGAITriggerType members. Each registered dealer's
        // type value must be below that count, and a second dealer for a type would replace the
        // first.
        dealerList = new AITriggerDealer[count];

        RegDealer(new ChgIndexValueDealer());
        RegDealer(new SelfTriggerDealer());
        RegDealer(new SetIndexValueDealer());
        RegDealer(new SpecialDealer());
        RegDealer(new StartTimerDealer());
        RegDealer(new StartOperationDealer());
        RegDealer(new SelfEffectDealer());
        RegDealer(new WCGAITriggerDealerPrint());
        RegDealer(new WCGAITriggerDealerShowNotice());
        RegDealer(new WCGAITriggerDealerShowAddNotice());
        RegDealer(new WCGAITriggerDealerShowSingleNotice());
        RegDealer(new WCGAITriggerDealerAddCard());
        RegDealer(new WCGAITriggerDealerAddProduceCard());
        RegDealer(new WCGAITriggerDealerSoundPlay());
        RegDealer(new CampWinDealer());
        RegDealer(new CampLoseDealer());
        RegDealer(new TeamWinDealer());
        RegDealer(new TeamLoseDealer());
        RegDealer(new SumActorInPoint());
        RegDealer(new SumActorInPos());
        RegDealer(new WCGAITriggerDealerSetTutorialDone());
        RegDealer(new WCGAITriggerDealerShowTxtNotice());
        RegDealer(new WCGAITriggerDealerTeamTrigger());
        RegDealer(new WCGAITriggerDealerChgAB());
        RegDealer(new WCGAITriggerDealerChgABState());
        RegDealer(new ChgActorValueDealer());
        RegDealer(new ChgBattleValueDealer());
        RegDealer(new ChgSpActorValueDealer());
        RegDealer(new SetActorValueDealer());
        RegDealer(new SetBattleValueDealer());
        RegDealer(new SetSpActorValueDealer());
        RegDealer(new WCGAITriggerDealerShowTip());
    }
    private void RegDealer(AITriggerDealer _dealer)
    {
        if (_dealer == null)
        {
            return;
        }
        dealerList[(int)_dealer.TriggerType] = _dealer;
    }

    public void dealTrigger(_AWCGBasicAITrigger _trigger, WCGActorLogic _actor, long _timeline)
    {
        if (_trigger == null)
        {
            return;
        }
        AITriggerDealer dealer = dealerList[(int)_trigger.triggerType];
        if (dealer == null)
        {
            // An unregistered type is logged and returns before TriggerLog, so only triggers that
            // reached a dealer are recorded.
            Debug.LogError("处理器没有注册:" + _trigger.triggerType);
            return;
        }
        dealer.dealTrigger(_actor, _trigger, _timeline);
        // The log entry is written after the dealer has run, with the same timeline passed to it.
        TriggerLog.AddLog(_timeline, _actor, _trigger);
    }

    public void dealTrigger(List<WCGAITriggerObj> _triggerList, WCGActorLogic _actor, long _timeline)
    {
        if (_triggerList == null || _triggerList.Count <= 0)
        {
            return;
        }

        WCGAITriggerObj triggerObj = null;
        for (int i = 0; i < _triggerList.Count; i++)
        {
            triggerObj = _triggerList[i];
            if (triggerObj == null)
            {
                // Null entries are skipped. The rest run in list order, so a later trigger sees AI
                // index values changed by an earlier one.
                continue;
            }

            dealTrigger(triggerObj.triggerInfo, _actor, _timeline);
        }
    }
}


// ---------------------- 需处理 Trigger 添加在此行以下
public class SetIndexValueDealer : AITriggerDealer
{
    public override EWCGAITriggerType TriggerType
    {
        get
        {
            return EWCGAITriggerType.SET_AI_V;
        }
    }
    public override void dealTrigger(WCGActorLogic _actor, _AWCGBasicAITrigger _trigger, long _timeline)
    {
        WCGAITriggerSetIndexValue info = _trigger as WCGAITriggerSetIndexValue;
        // The actor fills both of the first two slots of the variable calculation. The result is
        // truncated toward zero, so Value 10 with a result of -1.5 stores 9.
        _actor.AI[info.Index] = info.Value + (int)WCGSingleton<WCGVariableDeal>.instance.CalculateVariableResult(_actor, _actor, info.ValueVariable, null, _timeline);
    }
}
public class ChgIndexValueDealer : AITriggerDealer
{
    public override EWCGAITriggerType TriggerType
    {
        get
        {
            return EWCGAITriggerType.CHG_AI_VALUE;
        }
    }
    public override void dealTrigger(WCGActorLogic _actor, _AWCGBasicAITrigger _trigger, long _timeline)
    {
        WCGAITriggerChgIndexValue info = _trigger as WCGAITriggerChgIndexValue;
        // Adds the truncated sum to the current indexed AI value instead of replacing it. With
        // current 4, Value 1 and a result of 2.9, the stored value becomes 7.
        _actor.AI[info.Index] += info.Value + (int)WCGSingleton<WCGVariableDeal>.instance.CalculateVariableResult(_actor, _actor, info.ValueVariable, null, _timeline);
    }
}
public class SelfTriggerDealer : AITriggerDealer
{
    public override EWCGAITriggerType TriggerType
    {
        get
        {
            return EWCGAITriggerType.SELF_TRIGGER;
        }
    }
    public override void dealTrigger(WCGActorLogic _actor, _AWCGBasicAITrigger _trigger, long _timeline)
    {
        WCGAITriggerSelfTrigger info = _trigger as WCGAITriggerSelfTrigger;
        // Applies the trigger's effect list directly, with a target set built from the actor
        // alone.
        EffectCommand.directDealEffectList(_actor, new WCGAITarAllInfoInstance(_actor), info.EffectList, _timeline);
    }
}
public class SpecialDealer : AITriggerDealer
{
    public override EWCGAITriggerType TriggerType
    {
        get
        {
            return EWCGAITriggerType.SPECIAL;
        }
    }
    public override void dealTrigger(WCGActorLogic _actor, _AWCGBasicAITrigger _trigger, long _timeline)
    {
        WCGAITriggerSpecial actionInfo = _trigger as WCGAITriggerSpecial;
        if (actionInfo.Type == EWCGAITriggerSpecialType.STATE_IDLE)
        {
            // Resets the action state machine and puts the position machine into idle at the
            // actor's current CenterPos, both at this timeline.
            _actor.StateMechine.ResetToState(new IdleActionState(_actor, _timeline));

            _actor.PosMechine.EnterState(new IdlePosSate(_actor.CenterPos, _timeline));

        }
        else if (actionInfo.Type == EWCGAITriggerSpecialType.DIE)
        {
            // The death check keeps Die from being called again for an actor that is already dead.
            if (!_actor.IsDeath())
            {
                _actor.Die(_actor, _timeline);
            }
        }
        else if (actionInfo.Type == EWCGAITriggerSpecialType.REINIT_CHILD)
        {
            // The card manager and then the hero manager are each asked to reinit child AI for
            // this actor.
            _actor.BelongTeam.CardMgr.reinitChildAI(_actor, _timeline);
            _actor.BelongTeam.heroMgr.reinitChildAI(_actor, _timeline);
        }
        else if (actionInfo.Type == EWCGAITriggerSpecialType.DRAW_GAME)
        {
            // The draw goes to the Stage of the actor's battle. A Type not listed in these
            // branches does nothing.
            _actor.BelongTeam.BattleMgr.Stage.Draw(_timeline);
        }
    }
}
public class StartTimerDealer : AITriggerDealer
{
    public override EWCGAITriggerType TriggerType
    {
        get
        {
            return EWCGAITriggerType.START_TIMER;
        }
    }
    public override void dealTrigger(WCGActorLogic _actor, _AWCGBasicAITrigger _trigger, long _timeline)
    {
        WCGAITriggeStartTimer triggerInfo = _trigger as WCGAITriggeStartTimer;
        // The command's timeline is the current one plus DelayMS, so 1000 + 500 gives 1500.
        TimerAICommand newCommand = new TimerAICommand(_actor.Sid, triggerInfo.TimerID, _timeline + triggerInfo.DelayMS);
        // A zero or negative delay runs the timer at once with the command's own timeline instead
        // of queueing it.
        if (triggerInfo.DelayMS <= 0)
        {
            newCommand.Do(_actor.BelongTeam.BattleMgr, newCommand.Timeline);
        }
        else
        {
            // The command is queued at the current timeline while carrying its later timeline of
            // _timeline + DelayMS.
            _actor.BelongTeam.BattleMgr.AddCommand(newCommand, _timeline);
        }
    }
}
public class StartOperationDealer : AITriggerDealer
{
    public override EWCGAITriggerType TriggerType
    {
        get
        {
            return EWCGAITriggerType.START_OP;
        }
    }
    public override void dealTrigger(WCGActorLogic _actor, _AWCGBasicAITrigger _trigger, long _timeline)
    {
        WCGAITriggerStartOperation triggerInfo = _trigger as WCGAITriggerStartOperation;
        // The operation command is built and run immediately rather than added to BattleMgr's
        // queue.
        new Actor3DOperationCommand(_timeline, _actor.Sid, triggerInfo.OpId).Do(_actor.BelongTeam.BattleMgr, _timeline);
    }
}
public class SelfEffectDealer : AITriggerDealer
{
    public override EWCGAITriggerType TriggerType
    {
        get
        {
            return EWCGAITriggerType.SELF_EFFECT;
        }
    }
    public override void dealTrigger(WCGActorLogic _actor, _AWCGBasicAITrigger _trigger, long _timeline)
    {
        var triggerInfo = _trigger as WCGAITriggerSelfEffect;
        // The actor is both source and target of the single effect.
        WCGSingleton<WCGEffectDealerMgr>.instance.DealEffect(_actor, _actor,
            triggerInfo.EffectInfo, false, false, true, null, _timeline);
    }
}
public class WCGAITriggerDealerPrint : AITriggerDealer
{
    public override EWCGAITriggerType TriggerType
    {
        get
        {
            return EWCGAITriggerType.PRINT;
        }
    }
    public override void dealTrigger(WCGActorLogic _actor, _AWCGBasicAITrigger _trigger, long _timeline)
    {
        WCGAITriggerPrint trigger = _trigger as WCGAITriggerPrint;

        // Log output only; no battle state changes.
        Debug.LogWarning("Actor: " + _actor.ActorRef.id + " Sid: " + _actor.Sid + " Print AI Str: " + trigger.text);
    }
}

public class WCGAITriggerDealerShowNotice : AITriggerDealer
{
    public override EWCGAITriggerType TriggerType
    {
        get
        {
            return EWCGAITriggerType.SHOW_NOTICE;
        }
    }
    public override void dealTrigger(WCGActorLogic _actor, _AWCGBasicAITrigger _trigger, long _timeline)
    {
        WCGAITriggerShowNotice trigger = _trigger as WCGAITriggerShowNotice;

        // The notice shows only when the actor's team has the trigger's RelationType to
        // BattleMgr.SelfTeam; otherwise the trigger does nothing.
        if (!WCGBattleCommon.IsRelationship(_actor.BelongTeam.BattleMgr.SelfTeam, _actor.BelongTeam, trigger.RelationType))
        {
            return;
        }

        WCGShowAddNoticeMonoTask.dealAction(trigger.NoticeInfo);
    }
}
public class WCGAITriggerDealerShowAddNotice : AITriggerDealer
{
    public override EWCGAITriggerType TriggerType
    {
        get
        {
            return EWCGAITriggerType.SHOW_ADD_NOTICE;
        }
    }
    public override void dealTrigger(WCGActorLogic _actor, _AWCGBasicAITrigger _trigger, long _timeline)
    {
        WCGAITriggerShowAddNotice trigger = _trigger as WCGAITriggerShowAddNotice;

        if (!WCGBattleCommon.IsRelationship(_actor.BelongTeam.BattleMgr.SelfTeam, _actor.BelongTeam, trigger.RelationType))
        {
            return;
        }

        WCGShowAddNoticeMonoTask.dealAction(trigger.NoticeInfo);
    }
}
public class WCGAITriggerDealerShowSingleNotice : AITriggerDealer
{
    public override EWCGAITriggerType TriggerType
    {
        get
        {
            return EWCGAITriggerType.SHOW_SINGLE_NOTICE;
        }
    }
    public override void dealTrigger(WCGActorLogic _actor, _AWCGBasicAITrigger _trigger, long _timeline)
    {
        WCGAITriggerShowSingleNotice trigger = _trigger as WCGAITriggerShowSingleNotice;

        // The same relation gate as the other notice dealers applies, and then the notice goes to
        // the singleton special-notice GUI.
        if (!WCGBattleCommon.IsRelationship(_actor.BelongTeam.BattleMgr.SelfTeam, _actor.BelongTeam, trigger.RelationType))
        {
            return;
        }

        WCGSingleton<WCGGGUIAddSceneBattleSpecialNotice>.instance.showSingleNotice(trigger.NoticeInfo);
    }
}
public class WCGAITriggerDealerAddCard : AITriggerDealer
{
    public override EWCGAITriggerType TriggerType
    {
        get
        {
            return EWCGAITriggerType.ADD_CARD;
        }
    }
    public override void dealTrigger(WCGActorLogic _actor, _AWCGBasicAITrigger _trigger, long _timeline)
    {
        WCGAITriggerAddCard trigger = _trigger as WCGAITriggerAddCard;
        // The card count is the fixed count plus the truncated variable result, so count 2 with a
        // result of 1.8 adds 3 cards of actorId.
        int _count = trigger.count + (int)WCGSingleton<WCGVariableDeal>.instance.CalculateVariableResult(_actor, _actor, trigger.ValueVariable, null, _timeline);
        _actor.BelongTeam.CardMgr.AddCard(trigger.actorId, _count, _timeline);
    }
}
public class WCGAITriggerDealerAddProduceCard : AITriggerDealer
{
    public override EWCGAITriggerType TriggerType
    {
        get
        {
            return EWCGAITriggerType.ADD_PRODUCE_CARD;
        }
    }
    public override void dealTrigger(WCGActorLogic _actor, _AWCGBasicAITrigger _trigger, long _timeline)
    {
        WCGAITriggerAddProduceCard trigger = _trigger as WCGAITriggerAddProduceCard;
        int _count = trigger.count + (int)WCGSingleton<WCGVariableDeal>.instance.CalculateVariableResult(_actor, _actor, trigger.ValueVariable, null, _timeline);
        // Uses the same count rule as WCGAITriggerDealerAddCard, but the card id is the actor's
        // own produce_id rather than one set on the trigger.
        _actor.BelongTeam.CardMgr.AddCard(_actor.ActorRef.produce_id, _count, _timeline);
    }
}
public class WCGAITriggerDealerSoundPlay : AITriggerDealer
{
    public override EWCGAITriggerType TriggerType
    {
        get
        {
            return EWCGAITriggerType.SOUND_PLAY;
        }
    }
    public override void dealTrigger(WCGActorLogic _actor, _AWCGBasicAITrigger _trigger, long _timeline)
    {
        WCGAITriggerSoundPlay trigger = _trigger as WCGAITriggerSoundPlay;
        // The sound list plays at the actor's ViewPos.
        WCGPlayAudioMonoTask.dealAction(trigger.AudioIDList, null, _actor.ViewPos);
    }
}
public class TeamWinDealer : AITriggerDealer
{
    public override EWCGAITriggerType TriggerType
    {
        get
        {
            return EWCGAITriggerType.TEAM_WIN;
        }
    }
    public override void dealTrigger(WCGActorLogic _actor, _AWCGBasicAITrigger _trigger, long _timeline)
    {
        WCGAITriggerTeamWin triggerInfo = _trigger as WCGAITriggerTeamWin;
        // The team id comes from the trigger, so an actor can declare victory for any team, not
        // only its own.
        _actor.BelongTeam.BattleMgr.Victory(triggerInfo.TeamID, _timeline);
    }
}
public class TeamLoseDealer : AITriggerDealer
{
    public override EWCGAITriggerType TriggerType
    {
        get
        {
            return EWCGAITriggerType.TEAM_LOSE;
        }
    }
    public override void dealTrigger(WCGActorLogic _actor, _AWCGBasicAITrigger _trigger, long _timeline)
    {
        WCGAITriggerTeamLose triggerInfo = _trigger as WCGAITriggerTeamLose;
        // As in TeamWinDealer, the team id is taken from the trigger, not from the actor's team.
        _actor.BelongTeam.BattleMgr.Defeat(triggerInfo.TeamID, _timeline);
    }
}
public class CampWinDealer : AITriggerDealer
{
    public override EWCGAITriggerType TriggerType
    {
        get
        {
            return EWCGAITriggerType.CAMP_WIN;
        }
    }
    public override void dealTrigger(WCGActorLogic _actor, _AWCGBasicAITrigger _trigger, long _timeline)
    {
        WCGAITriggerCampWin triggerInfo = _trigger as WCGAITriggerCampWin;
        // Camp win and loss pass the trigger's CampID and the current timeline to BattleMgr.
        _actor.BelongTeam.BattleMgr.campWin(triggerInfo.CampID, _timeline);
    }
}
public class CampLoseDealer : AITriggerDealer
{
    public override EWCGAITriggerType TriggerType
    {
        get
        {
            return EWCGAITriggerType.CAMP_LOSE;
        }
    }
    public override void dealTrigger(WCGActorLogic _actor, _AWCGBasicAITrigger _trigger, long _timeline)
    {
        WCGAITriggerCampLose triggerInfo = _trigger as WCGAITriggerCampLose;
        _actor.BelongTeam.BattleMgr.campLose(triggerInfo.CampID, _timeline);
    }
}
// ---------------------- 需处理 Trigger 添加在此行以上
