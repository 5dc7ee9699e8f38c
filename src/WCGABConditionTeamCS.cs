/*
 * Wraps a team condition group, parsed from the entire input string, as a TEAM_C_S AB condition.
 * It exposes the parsed group through ConditionGroupObj.
 */
using System;
using UnityEngine;

public class WCGABConditionTeamCS : _AWCGBasicABCondition
{
    private WCGTeamConditionGroupObj _m_teamConditionGroupObj;

    public WCGABConditionTeamCS()
    {
    }

    public WCGTeamConditionGroupObj ConditionGroupObj
    {
        get { return _m_teamConditionGroupObj; }
    }

    public override EWCGABConditionType conditionType
    {
        get { return EWCGABConditionType.TEAM_C_S; }
    }

    public static WCGABConditionTeamCS readCond(string _str)
    {
        WCGABConditionTeamCS cond = new WCGABConditionTeamCS();
        try
        {
            string prefix = "WCGABConditionTeamCS readCond error.";
            // The whole string is handed to the group reader with no splitting. Any exception that
            // reader throws becomes a logged error and a null result.
            cond._m_teamConditionGroupObj = WCGTeamConditionGroupObj.readConditionGroupList(_str, prefix);
            return cond;
        }
        catch (Exception)
        {
            Debug.LogError("条件配置错误 - TEAM_C_S example: team_condition Error Str: " + _str);
            return null;
        }
    }
}
