/// <summary>
/// Evaluates the condition's team condition group against the actor's own team, forwarding only the
/// timeline; the team manager decides the result and the variable info is not used.
/// </summary>
public class TeamCondDealer : SingleCondtionDealer
{
    public override EWCGSingleConditionType conditionType
    {
        get { return EWCGSingleConditionType.TEAM_COND; }
    }

    public override bool isEnable(WCGActorLogic _actor, _AWCGBasicSingleCondition _condition,
        WCGEffectVariableInfo _variableInfo, long _timeline)
    {
        WCGConditionTeamCond condState = _condition as WCGConditionTeamCond;
        return WCGSingleton<WCGTeamConditionDealerMgr>.instance.IsEnable(condState.TeamConidtionGroupObj,
            _actor.BelongTeam, _timeline);
    }
}
