/// <summary>
/// Evaluates the condition's group against the actor's Owner instead of the actor, forwarding the
/// variable info and timeline; an actor with no owner fails the condition outright.
/// </summary>
public class OwnerCondDealer : SingleCondtionDealer
{
    public override EWCGSingleConditionType conditionType
    {
        get { return EWCGSingleConditionType.OWNER_S_COND; }
    }

    public override bool isEnable(WCGActorLogic _actor, _AWCGBasicSingleCondition _condition,
        WCGEffectVariableInfo _variableInfo, long _timeline)
    {
        LANRARIAConditionOwnerCond cond = _condition as LANRARIAConditionOwnerCond;
        if (_actor.Owner == null)
            return false;
        return WCGSingleton<WCGSingleConditionDealerMgr>.instance.IsEnable(cond.conditionGroupObj, _actor.Owner,
            _variableInfo, _timeline);
    }
}
