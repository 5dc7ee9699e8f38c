/*
 * Parses "team_id:condition" into an integer team id plus a team condition group, tagged
 * SPE_TEAM_C_S. Only the first colon splits the two parts. Any parse failure is logged, and the
 * reader returns null.
 */
using System;
using UnityEngine;

public class WCGABConditionSpeTeamCS : _AWCGBasicABCondition
{
    private WCGTeamConditionGroupObj _m_teamConditionGroupObj;
    private int _m_teamId;

    public WCGABConditionSpeTeamCS()
    {
    }

    public WCGTeamConditionGroupObj ConditionGroupObj
    {
        get { return _m_teamConditionGroupObj; }
    }

    public int TeamId
    {
        get { return _m_teamId; }
    }

    public override EWCGABConditionType conditionType
    {
        get { return EWCGABConditionType.SPE_TEAM_C_S; }
    }

    public static WCGABConditionSpeTeamCS readCond(string _str)
    {
        WCGABConditionSpeTeamCS cond = new WCGABConditionSpeTeamCS();
        try
        {
            // With no colon, index is -1, Substring throws, and the catch returns null. Because
            // only the first colon splits, the condition part may contain further colons.
            int index = _str.IndexOf(':');
            cond._m_teamId = int.Parse(_str.Substring(0, index));
            string prefix = "WCGABConditionSpeTeamCS readCond error.";
            _str = _str.Substring(index + 1);
            // The prefix is passed so that errors from the group reader carry this condition's
            // name.
            cond._m_teamConditionGroupObj = WCGTeamConditionGroupObj.readConditionGroupList(_str, prefix);
            return cond;
        }
        catch (Exception)
        {
            Debug.LogError("条件配置错误 - SPE_TEAM_C_S example: team_id:condition Error Str: " + _str);
            return null;
        }
    }
}
