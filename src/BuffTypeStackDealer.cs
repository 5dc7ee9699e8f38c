/// <summary>
/// Reads the actor's stack count for the buff group named by TypeID and passes when the condition's
/// RangeStack accepts that count.
/// </summary>
public class BuffTypeStackDealer : SingleCondtionDealer
{
    public override EWCGSingleConditionType conditionType
    {
        get { return EWCGSingleConditionType.BUF_T_STK; }
    }

    public override bool isEnable(WCGActorLogic _actor, _AWCGBasicSingleCondition _condition,
        WCGEffectVariableInfo _variableInfo, long _timeline)
    {
        LANRARIAConditionBuffTypeStack condstack = _condition as LANRARIAConditionBuffTypeStack;
        int stacks = _actor.GetBuffGroupStacks(condstack.TypeID);
        return condstack.RangeStack.inRange(stacks);
    }
}
