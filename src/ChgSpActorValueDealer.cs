/*
 * AI trigger that adds a delta to an AI value of the actor id named in the trigger, which may
 * differ from the acting actor. The value lives in the acting actor's team value manager.
 */
using GarvaFen;

public class ChgSpActorValueDealer : AITriggerDealer
{
    public ChgSpActorValueDealer()
        : base()
    {
    }

    public override EWCGAITriggerType TriggerType
    {
        get
        {
            return EWCGAITriggerType.CHG_SP_ACTOR_V;
        }
    }

    public override void dealTrigger(WCGActorLogic _actor, _AWCGBasicAITrigger _trigger, long _timeline)
    {
        WCGAITriggerChgSpActorValue chgSpActorValue = _trigger as WCGAITriggerChgSpActorValue;
        int originValue = _actor.BelongTeam.teamAiValueMgr.getAIValue(chgSpActorValue.actorId, chgSpActorValue.Index);
        // Same arithmetic as the other change triggers: stored + Value + (int)variable. The
        // variable is still evaluated on the acting actor, not on actorId.
        _actor.BelongTeam.teamAiValueMgr.setAIValue(chgSpActorValue.actorId, chgSpActorValue.Index, originValue + (chgSpActorValue.Value + (int)WCGSingleton<WCGVariableDeal>.instance.CalculateVariableResult(_actor, _actor, chgSpActorValue.ValueVariable, null, _timeline)));
    }
}
