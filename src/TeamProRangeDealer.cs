/*
 * Reads the property named by PropertyType from the actor's team, not from the actor, and passes
 * when the condition's Range accepts that value.
 */
using System;

public class TeamProRangeDealer : SingleCondtionDealer
{
    public override EWCGSingleConditionType conditionType
    {
        get { return EWCGSingleConditionType.TEAM_P_R; }
    }

    public override bool isEnable(WCGActorLogic _actor, _AWCGBasicSingleCondition _condition,
        WCGEffectVariableInfo _variableInfo, long _timeline)
    {
        WCGConditionTeamProRange condTeamProRange = _condition as WCGConditionTeamProRange;
        return condTeamProRange.Range.inRange(_actor.BelongTeam.GetProperty(condTeamProRange.PropertyType));
    }
}
