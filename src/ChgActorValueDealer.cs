/*
 * AI trigger that adds a delta to one of the acting actor's own AI values, which the team value
 * manager keys by actor id and index.
 */
using GarvaFen;

public class ChgActorValueDealer : AITriggerDealer
{
    public ChgActorValueDealer()
        : base()
    {
    }

    public override EWCGAITriggerType TriggerType
    {
        get
        {
            return EWCGAITriggerType.CHG_ACTOR_V;
        }
    }

    public override void dealTrigger(WCGActorLogic _actor, _AWCGBasicAITrigger _trigger, long _timeline)
    {
        WCGAITriggerChgActorValue chgActorValue = _trigger as WCGAITriggerChgActorValue;
        int originValue = _actor.BelongTeam.teamAiValueMgr.getAIValue(_actor.ActorRef.id, chgActorValue.Index);
        // This is a read-modify-write: the new value is old + Value + the variable result
        // truncated to int, so 5 + 2 + 3.7 stores 10.
        _actor.BelongTeam.teamAiValueMgr.setAIValue(_actor.ActorRef.id, chgActorValue.Index, originValue + (chgActorValue.Value + (int)WCGSingleton<WCGVariableDeal>.instance.CalculateVariableResult(_actor, _actor, chgActorValue.ValueVariable, null, _timeline)));
    }
}
