/*
 * Reads the team value named by ValueType from the actor's team, not from the actor, and passes
 * when the condition's Range accepts it; this uses GetValue rather than GetProperty.
 */
using System;

public class TeamValueRangeDealer : SingleCondtionDealer
{
    public override EWCGSingleConditionType conditionType
    {
        get { return EWCGSingleConditionType.TEAM_V_R; }
    }

    public override bool isEnable(WCGActorLogic _actor, _AWCGBasicSingleCondition _condition,
        WCGEffectVariableInfo _variableInfo, long _timeline)
    {
        WCGConditionTeamValueRange condTeamValueRange = _condition as WCGConditionTeamValueRange;
        return condTeamValueRange.Range.inRange(_actor.BelongTeam.GetValue(condTeamValueRange.ValueType));
    }
}
