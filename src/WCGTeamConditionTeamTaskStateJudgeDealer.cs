/// <summary>
/// Team condition that holds when the team's battle task with the configured id is, at the given
/// timeline, in exactly the configured TaskState.
/// </summary>
public class WCGTeamConditionTeamTaskStateJudgeDealer: _AWCGBasicTeamConditionDealer
{
    public override EWCGTeamConditionType conditionType { get { return EWCGTeamConditionType.TEAM_BATTLE_TASK; } }

    public override bool isEnable(WCGBattleTeam _team, _AWCGBasicTeamCondition _condition, long _timeline)
    {
        WCGTeamConditionTeamBattleTaskStateJudge condition = _condition as WCGTeamConditionTeamBattleTaskStateJudge;
        return (_team.BattleTaskMgr.getTaskStateWithID(condition.BattleTaskID, _timeline) == condition.TaskState);
    }
}
