/*
 * Abstract base for the variable objects used inside formulas. Each subclass reports its
 * EWCGVariableType. The static readVariable method acts as a factory: it compares the requested
 * type against each known value and forwards the info string to the matching subclass's own static
 * reader. Any type with no branch yields null.
 */
using UnityEngine;

public abstract class _AWCGBasicVariableObj
{
    /// <summary>
    /// 枚举类型.
    /// </summary>
    public abstract EWCGVariableType variableType { get; }

    /// <summary>
    /// The branches are independent equality tests, so their order does not change the result.
    /// Adding a new EWCGVariableType requires adding its branch here. Without one, the factory
    /// silently returns null for that type.
    /// </summary>
    public static _AWCGBasicVariableObj readVariable(EWCGVariableType _variableType, string _infoStr)
    {
        // The info string is passed through unchanged, so each subclass reader is responsible for
        // its own format and error reporting.
        if (_variableType == EWCGVariableType.NUM)
        {
            return WCGVariableNum.readVariable(_infoStr);
        }
        if (_variableType == EWCGVariableType.PRO)
        {
            return WCGVariablePro.readVariable(_infoStr);
        }
        if (_variableType == EWCGVariableType.BUF_STACK)
        {
            return WCGVariableBuffStack.readVariable(_infoStr);
        }
        if (_variableType == EWCGVariableType.VALUE)
        {
            return WCGVariableValue.readVariable(_infoStr);
        }
        if (_variableType == EWCGVariableType.SPECIAL)
        {
            return WCGVariableSpecial.readVariable(_infoStr);
        }
        if (_variableType == EWCGVariableType.BUF_TYPE_STACK)
        {
            return WCGVariableBuffTypeStack.readVariable(_infoStr);
        }
        if (_variableType == EWCGVariableType.TEAM_PRO)
        {
            return WCGVariableTeamPro.readVariable(_infoStr);
        }
        if (_variableType == EWCGVariableType.TEAM_VALUE)
        {
            return WCGVariableTeamValue.readVariable(_infoStr);
        }
        if (_variableType == EWCGVariableType.COST)
        {
            return WCGVariableCost.readVariable(_infoStr);
        }
        if (_variableType == EWCGVariableType.RND)
        {
            return WCGVariableRnd.readVariable(_infoStr);
        }
        if (_variableType == EWCGVariableType.AI_VALUE)
        {
            return WCGVariableAIValue.readVariable(_infoStr);
        }
        if (_variableType == EWCGVariableType.SPE_GROUP_PRO)
        {
            return WCGVariableSpecialGroupPro.readVariable(_infoStr);
        }
        if (_variableType == EWCGVariableType.SPE_GROUP_VALUE)
        {
            return WCGVariableSpecialGroupValue.readVariable(_infoStr);
        }
        // The pairing follows the code, not the names. SPE_GROUP_RES is read by
        // WCGVariableTeamRes, and just below, CAMP_PRO is read by WCGVariableCampValue.
        if (_variableType == EWCGVariableType.SPE_GROUP_RES)
        {
            return WCGVariableTeamRes.readVariable(_infoStr);
        }
        if (_variableType == EWCGVariableType.CAMP_PRO)
        {
            return WCGVariableCampValue.readVariable(_infoStr);
        }
        if (_variableType == EWCGVariableType.CAMP_RES)
        {
            return WCGVariableCampRes.readVariable(_infoStr);
        }
        if (_variableType == EWCGVariableType.VAR_VALUE)
        {
            return WCGVariableVarValue.readVariable(_infoStr);
        }
        if (_variableType == EWCGVariableType.ACTOR_VALUE)
        {
            return WCGVariableActorValue.readVariable(_infoStr);
        }
        if (_variableType == EWCGVariableType.BATTLE_VALUE)
        {
            return WCGVariableBattleValue.readVariable(_infoStr);
        }
        if (_variableType == EWCGVariableType.OWNER_V)
        {
            return WCGVariableOwnerValue.readVariable(_infoStr);
        }
        if (_variableType == EWCGVariableType.SP_ACTOR_VALUE)
        {
            return WCGVariableSpActorValue.readVariable(_infoStr);
        }

        // Reached for any type without a branch. Callers receive null and must check for it.
        return null;
    }
}
