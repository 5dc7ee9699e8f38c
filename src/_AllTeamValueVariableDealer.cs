/*
 * Team variable that sums one value type across the teams of the caller's camp, skipping share
 * teams and teams without a player.
 */
using UnityEngine;

public class _AllTeamValueVariableDealer : _TeamVariableDealer
{
    public override EWCGTeamVariableType VariableType { get { return EWCGTeamVariableType.ALL_TEAM_VALUE; } }

    public override float VariableValue(WCGBattleTeam _team, _AWCGBasicTeamVariableObj _obj, long _timeline)
    {
        WCGTeamVariableAllTeamValue variableObj = _obj as WCGTeamVariableAllTeamValue;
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
            // Each team's value is cast to long before it is added, so any fractional part is
            // dropped team by team.
            value += (long)team.GetValue(variableObj.ValueType);
        }

        return value;
    }
}
