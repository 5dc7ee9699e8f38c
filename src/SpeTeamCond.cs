/// <summary>
/// Evaluates a team condition group against the team fetched by TeamGroupId from the global stage
/// battle manager, so the actor passed in plays no part in the result and the variable info is not
/// forwarded.
/// </summary>
public class SpeTeamCond : SingleCondtionDealer
{
    public override EWCGSingleConditionType conditionType
    {
        get { return EWCGSingleConditionType.SPE_TEAM_COND; }
    }

    public override bool isEnable(WCGActorLogic _actor, _AWCGBasicSingleCondition _condition,
        WCGEffectVariableInfo _variableInfo, long _timeline)
    {
        WCGConditionSpeTeamCond condState = _condition as WCGConditionSpeTeamCond;
        return WCGSingleton<WCGTeamConditionDealerMgr>.instance.IsEnable(condState.TeamConidtionGroupObj,
            _AWCGGStageBattle.instance.BattleMgr.GetTeam(condState.TeamGroupId), _timeline);
    }
}
