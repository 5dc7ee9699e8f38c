/*
 * Team variable that averages one value type over the camp. It sums like the all-team dealer,
 * skipping share teams and teams without a player, then divides by the camp's RealTeamMemberNum.
 */
using UnityEngine;

public class _AvgTeamValueVariableDealer : _TeamVariableDealer
{
    public override EWCGTeamVariableType VariableType { get { return EWCGTeamVariableType.AVG_TEAM_VALUE; } }

    public override float VariableValue(WCGBattleTeam _team, _AWCGBasicTeamVariableObj _obj, long _timeline)
    {
        WCGTeamVariableAvgTeamValue variableObj = _obj as WCGTeamVariableAvgTeamValue;
        WCGBattleCampInfo campInfo = _team.campInfo;
        if (campInfo == null)
        {
            return 0;
        }

        long value = 0;
        for (int i = 0; i < campInfo.teamCount; ++i)
        {
            WCGBattleTeam team = campInfo.getTeamWithIndex(i);
            if (team == null || team.IsShareTeam || team.Player == null)
            {
                continue;
            }
            value += (long)team.GetValue(variableObj.ValueType);
        }

        // The divisor is RealTeamMemberNum, not the number of teams that were summed. For example,
        // values 10, 20 and 30 with RealTeamMemberNum 3 give 20.
        return value / campInfo.RealTeamMemberNum;
    }
}
