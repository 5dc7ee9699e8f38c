/*
 * Base type for conditions of the EWCGBothConditionType family. readCondition passes the raw info
 * string through an if-else chain to the reader for each type and returns what that reader builds.
 */
using UnityEngine;

public abstract class _AWCGBasicBothCondition
{
    public abstract EWCGBothConditionType conditionType
    {
        get;
    }

    protected _AWCGBasicBothCondition()
    {
    }

    public static _AWCGBasicBothCondition readCondition(EWCGBothConditionType _conditionType, string _infoStr)
    {
        // Types are tested in order and the first match returns. Readers are called through read
        // or readCond, depending on the class.
        if ( _conditionType == EWCGBothConditionType.P_COMP)
        {
            return WCGConditionProCompare.readCond( _infoStr );
        }
        else if (_conditionType == EWCGBothConditionType.V_COMP)
        {
            return WCGConditionValueCompare.readCond(_infoStr);
        }
        else if (_conditionType == EWCGBothConditionType.A_COND)
        {
            return WCGConditionActorCondition.read(_infoStr);
        }
        else if (_conditionType == EWCGBothConditionType.BUF_INS_STK)
        {
            return WCGConditionBufInsStk.read(_infoStr);
        }
        else if (_conditionType == EWCGBothConditionType.BUF_INS_T_STK)
        {
            return WCGConditionBufInsTypeStk.read(_infoStr);
        }
        else if (_conditionType == EWCGBothConditionType.BELONG)
        {
            return WCGConditionBelong.read(_infoStr);
        }
        else if (_conditionType == EWCGBothConditionType.RELATION)
        {
            return WCGConditionRelation.read(_infoStr);
        }
        else if (_conditionType == EWCGBothConditionType.S_COMP)
        {
            // S_COMP here builds WCGConditionResCompare, while the member of the same name in
            // EWCGSingleConditionType builds WCGConditionSeniorCompare.
            return WCGConditionResCompare.readCond(_infoStr);
        }
        else if (_conditionType == EWCGBothConditionType.V_RNG_S)
        {
            return WCGConditionValueRangeSenior.read(_infoStr);
        }
        else if (_conditionType == EWCGBothConditionType.S_RNG)
        {
            // S_RNG here builds WCGGroupConditionSRng, not the WCGConditionSRng used by the
            // single-condition factory.
            return WCGGroupConditionSRng.readCond(_infoStr);
        }

        // Any type without a branch returns null, and nothing is logged.
        return null;
    }
}
