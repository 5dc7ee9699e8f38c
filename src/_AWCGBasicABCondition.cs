/*
 * Base type for AB conditions, with a static factory that sends the info string to the reader
 * matching each EWCGABConditionType.
 */
using UnityEngine;

public abstract class _AWCGBasicABCondition
{
    public abstract EWCGABConditionType conditionType
    {
        get;
    }

    protected _AWCGBasicABCondition()
    {
    }

    public static _AWCGBasicABCondition readCondition(EWCGABConditionType _conditionType, string _infoStr)
    {
        switch(_conditionType)
        {
            // NONE, and any value without a case, returns null, so callers must cope with having
            // no condition.
            case EWCGABConditionType.NONE :
                return null;
            case EWCGABConditionType.AB_S_COMP:
                return WCGABConditionSeniorCompare.readCond( _infoStr );
            case EWCGABConditionType.TEAM_C_S:
                return WCGABConditionTeamCS.readCond(_infoStr);
            case EWCGABConditionType.SPE_TEAM_C_S:
                return WCGABConditionSpeTeamCS.readCond(_infoStr);
        }

        return null;
    }
}
