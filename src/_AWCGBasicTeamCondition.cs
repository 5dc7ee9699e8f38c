/*
 * Base type for team conditions. readCondition switches on EWCGTeamConditionType and returns the
 * matching reader's result, or null for NONE and any unlisted value.
 */
using UnityEngine;

public abstract class _AWCGBasicTeamCondition
{
    public abstract EWCGTeamConditionType conditionType
    {
        get;
    }

    protected _AWCGBasicTeamCondition()
    {
    }
    
    public static _AWCGBasicTeamCondition readCondition(EWCGTeamConditionType _conditionType, string _infoStr)
    {
        // Each case returns directly, so no case falls through to the next.
        switch(_conditionType)
        {
            case EWCGTeamConditionType.NONE :
                return null;
            case EWCGTeamConditionType.TEAM_P_R :
                return WCGTeamConditionTeamProRange.readCond( _infoStr );
            case EWCGTeamConditionType.TEAM_V_R:
                return WCGTeamConditionTeamValueRange.readCond(_infoStr);
            case EWCGTeamConditionType.TEAM_S_R:
                return WCGTeamConditionTeamSCRange.readCond(_infoStr);
            case EWCGTeamConditionType.TEAM_S_COMP:
                return WCGTeamConditionSeniorCompare.readCond( _infoStr );
            case EWCGTeamConditionType.TEAM_BATTLE_TASK:
                return WCGTeamConditionTeamBattleTaskStateJudge.readCond(_infoStr);
        }

        // Reached by enum values without a case, such as an integer cast to the enum outside the
        // listed members.
        return null;
    }
}
