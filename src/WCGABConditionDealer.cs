/*
 * Boolean checks for auto-battle conditions. Each dealer reports the condition type it handles
 * and, in isEnable, casts the condition to its concrete class and answers for the given auto
 * battle. ABSeniorCompareDealer compares two variable expressions computed by WCGABVariableDeal.
 * The other two pass a team condition group to WCGTeamConditionDealerMgr, either for the auto
 * battle's own team or for a team looked up by id.
 */
using UnityEngine;


public class ABSeniorCompareDealer : _AWCGBasicABConditionDealer
{
    public override EWCGABConditionType conditionType
    {
        get
        {
            return EWCGABConditionType.AB_S_COMP;
        }
    }

    public override bool isEnable(WCGAutoBattle _ab, _AWCGBasicABCondition _condtion)
    {
        // The cast relies on the condition object being of the class that matches its
        // conditionType; otherwise info is null and the next line throws.
        WCGABConditionSeniorCompare info = _condtion as WCGABConditionSeniorCompare;
        float value = WCGSingleton<WCGABVariableDeal>.instance.CalculateVariableResult(_ab, info.CompareDealer);
        float targetValue = WCGSingleton<WCGABVariableDeal>.instance.CalculateVariableResult(_ab, info.CompareTargetDealer);
        if (info.CompareResult == EWCGCompareResult.BIG)
        {
            return value > targetValue;
        }
        else if (info.CompareResult == EWCGCompareResult.BIG_E)
        {
            return value >= targetValue;
        }
        else if (info.CompareResult == EWCGCompareResult.EQUAL)
        {
            // EQUAL uses Mathf.Approximately rather than ==, so float results that differ only by
            // rounding still count as equal.
            return Mathf.Approximately(value, targetValue);
        }
        else if (info.CompareResult == EWCGCompareResult.SMA)
        {
            return value < targetValue;
        }
        else if (info.CompareResult == EWCGCompareResult.SMA_E)
        {
            return value <= targetValue;
        }
        // A CompareResult outside the five handled values makes the condition false.
        return false;
    }
}
public class ABTeamCSDealer : _AWCGBasicABConditionDealer
{
    public override EWCGABConditionType conditionType
    {
        get
        {
            return EWCGABConditionType.TEAM_C_S;
        }
    }

    public override bool isEnable(WCGAutoBattle _ab, _AWCGBasicABCondition _condtion)
    {
        WCGABConditionTeamCS info = _condtion as WCGABConditionTeamCS;
        return WCGSingleton<WCGTeamConditionDealerMgr>.instance.IsEnable(info.ConditionGroupObj, _ab.Team, 0);
    }
}
public class ABSpeTeamCSDealer : _AWCGBasicABConditionDealer
{
    public override EWCGABConditionType conditionType
    {
        get
        {
            return EWCGABConditionType.SPE_TEAM_C_S;
        }
    }

    public override bool isEnable(WCGAutoBattle _ab, _AWCGBasicABCondition _condtion)
    {
        WCGABConditionSpeTeamCS info = _condtion as WCGABConditionSpeTeamCS;
        // Same check as ABTeamCSDealer, but against the team that BattleMgr.GetTeam returns for
        // info.TeamId instead of the auto battle's own team.
        return WCGSingleton<WCGTeamConditionDealerMgr>.instance.IsEnable(info.ConditionGroupObj, _ab.Team.BattleMgr.GetTeam(info.TeamId), 0);
    }
}
