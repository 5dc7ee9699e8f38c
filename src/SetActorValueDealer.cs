/*
 * AI trigger that overwrites one of the acting actor's AI values, keyed by its actor id and index,
 * regardless of the old value.
 */
using GarvaFen;

public class SetActorValueDealer : AITriggerDealer
{
    public SetActorValueDealer()
        : base()
    {
    }

    public override EWCGAITriggerType TriggerType
    {
        get
        {
            return EWCGAITriggerType.SET_ACTOR_V;
        }
    }

    public override void dealTrigger( WCGActorLogic _actor, _AWCGBasicAITrigger _trigger, long _timeline)
    {
        WCGAITriggerSetActorValue setActorValue = _trigger as WCGAITriggerSetActorValue;
        // The stored value becomes Value + (int)variable, so Value 4 with a variable of 2.9 stores
        // 6.
        _actor.BelongTeam.teamAiValueMgr.setAIValue( _actor.ActorRef.id, setActorValue.Index, setActorValue.Value + (int)WCGSingleton<WCGVariableDeal>.instance.CalculateVariableResult(_actor, _actor, setActorValue.ValueVariable, null, _timeline));
    }
}
