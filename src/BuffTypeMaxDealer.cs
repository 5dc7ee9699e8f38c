/// <summary>
/// Works like the buff-ID check but looks the buff up by group through TypeID; it passes only if a
/// buff is found for that group and it reports IsMax.
/// </summary>
public class BuffTypeMaxDealer : SingleCondtionDealer
{
    public override EWCGSingleConditionType conditionType
    {
        get { return EWCGSingleConditionType.BUF_T_MAX; }
    }

    public override bool isEnable(WCGActorLogic _actor, _AWCGBasicSingleCondition _condition,
        WCGEffectVariableInfo _variableInfo, long _timeline)
    {
        WCGConditionBuffTypeMax condstack = _condition as WCGConditionBuffTypeMax;
        BuffObj buffObj = _actor.GetBuffByGroup(condstack.TypeID);
        return buffObj != null && buffObj.IsMax;
    }
}
