/*
 * AI trigger that overwrites an AI value belonging to the actor id named in the trigger, stored in
 * the acting actor's team value manager.
 */
using GarvaFen;

public class SetSpActorValueDealer : AITriggerDealer
{
    public SetSpActorValueDealer()
        : base()
    {
    }

    public override EWCGAITriggerType TriggerType
    {
        get
        {
            return EWCGAITriggerType.SET_SP_ACTOR_V;
        }
    }

    public override void dealTrigger( WCGActorLogic _actor, _AWCGBasicAITrigger _trigger, long _timeline)
    {
        WCGAITriggerSetSpActorValue setSpActorValue = _trigger as WCGAITriggerSetSpActorValue;
        // Only the storage key uses actorId; the variable is still evaluated against the acting
        // actor.
        _actor.BelongTeam.teamAiValueMgr.setAIValue(setSpActorValue.actorId, setSpActorValue.Index, setSpActorValue.Value + (int)WCGSingleton<WCGVariableDeal>.instance.CalculateVariableResult(_actor, _actor, setSpActorValue.ValueVariable, null, _timeline));
    }
}
