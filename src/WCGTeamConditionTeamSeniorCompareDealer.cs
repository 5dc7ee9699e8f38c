/*
 * Team condition that evaluates two team variables at the same timeline and compares them with the
 * configured operator: BIG, BIG_E, EQUAL, SMA or SMA_E.
 */
using UnityEngine;

public class WCGTeamConditionTeamSeniorCompareDealer : _AWCGBasicTeamConditionDealer
{
    public override EWCGTeamConditionType conditionType { get { return EWCGTeamConditionType.TEAM_S_COMP; } }

    public override bool isEnable(WCGBattleTeam _team, _AWCGBasicTeamCondition _condtion, long _timeline)
    {
        WCGTeamConditionSeniorCompare condition = _condtion as WCGTeamConditionSeniorCompare;
        float resultSrc = WCGSingleton<WCGTeamVariableDeal>.instance.CalculateVariableResult(_team, condition.CompareDealer, _timeline);
        float resultDst = WCGSingleton<WCGTeamVariableDeal>.instance.CalculateVariableResult(_team, condition.CompareTargetDealer, _timeline);
        // Example: with source 3 and target 3, BIG and SMA are false, while BIG_E, EQUAL and SMA_E
        // are true.
        if (condition.CompareResult == EWCGCompareResult.BIG)
        {
            return resultSrc > resultDst;
        }
        else if (condition.CompareResult == EWCGCompareResult.BIG_E)
        {
            return resultSrc >= resultDst;
        }
        else if (condition.CompareResult == EWCGCompareResult.EQUAL)
        {
            // Equality uses Mathf.Approximately, so values that differ only by float rounding
            // still count as equal.
            return Mathf.Approximately(resultSrc, resultDst);
        }
        else if (condition.CompareResult == EWCGCompareResult.SMA)
        {
            return resultSrc < resultDst;
        }
        else if (condition.CompareResult == EWCGCompareResult.SMA_E)
        {
            return resultSrc <= resultDst;
        }

        // An operator with no branch above makes the condition false.
        return false;
    }
}
