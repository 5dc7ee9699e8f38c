/// <summary>
/// Tests whether the actor's Sid lies in the range held by the condition, using the condition's own
/// isSidInRange; a null actor fails.
/// </summary>
public class ActorSidDealer : SingleCondtionDealer
{
    public override EWCGSingleConditionType conditionType
    {
        get { return EWCGSingleConditionType.ACT_SID; }
    }

    public override bool isEnable(WCGActorLogic _actor, _AWCGBasicSingleCondition _condition,
        WCGEffectVariableInfo _variableInfo, long _timeline)
    {
        if (_actor == null)
        {
            return false;
        }

        WCGConditionActorSid cond = _condition as WCGConditionActorSid;
        return cond.isSidInRange(_actor.Sid);
    }
}
