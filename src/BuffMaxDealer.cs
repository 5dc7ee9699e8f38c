/// <summary>
/// Passes only when the actor holds the buff with the condition's BuffID and that buff reports
/// IsMax; an absent buff fails rather than erroring.
/// </summary>
public class BuffMaxDealer : SingleCondtionDealer
{
    public override EWCGSingleConditionType conditionType
    {
        get { return EWCGSingleConditionType.BUF_MAX; }
    }

    public override bool isEnable(WCGActorLogic _actor, _AWCGBasicSingleCondition _condition,
        WCGEffectVariableInfo _variableInfo, long _timeline)
    {
        WCGConditionBuffMax condstack = _condition as WCGConditionBuffMax;
        BuffObj buffObj = _actor.GetBuffByID(condstack.BuffID);
        return buffObj != null && buffObj.IsMax;
    }
}
