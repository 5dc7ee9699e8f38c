/*
 * Parses a team condition over members that meet a single-condition group, made of an int min, an
 * int max and then the group text, which may itself contain colons. The input is split by hand
 * with IndexOf so only the first two colons are consumed, and any failure logs and returns null.
 */
using System;
using UnityEngine;

/// <summary>
/// 团队内单个单位满足number[min~max] condition
/// </summary>
public class WCGTeamConditionTeamSCRange : _AWCGBasicTeamCondition
{
    private WCGSingleConditionGroupObj _m_singleConditionGroupObj;
    private WCGIntRange _m_intRange;

    public WCGSingleConditionGroupObj ConditionGroupObj
    {
        get { return _m_singleConditionGroupObj; }
    }

    public WCGIntRange Range
    {
        get { return _m_intRange; }
    }

    public override EWCGTeamConditionType conditionType
    {
        get { return EWCGTeamConditionType.TEAM_S_R; }
    }

    public static WCGTeamConditionTeamSCRange readCond(string _str)
    {
        WCGTeamConditionTeamSCRange teamSCRange = new WCGTeamConditionTeamSCRange();

        try
        {
            // If no colon is found, IndexOf returns -1 and Substring(0, -1) throws, which the
            // catch handles.
            int index = _str.IndexOf(':');
            string minStr = _str.Substring(0, index);

            // For example, "1:3:c:d" leaves minStr as "1" and maxStr as "3", and passes "c:d" on
            // as the group text.
            _str = _str.Substring(index + 1);

            index = _str.IndexOf(':');
            string maxStr = _str.Substring(0, index);

            _str = _str.Substring(index + 1);

            string errorStr = "WCGTeamConditionTeamSCRange error: " + _str;
            // The group is read before the range, so a bad group means the range strings are never
            // parsed.
            teamSCRange._m_singleConditionGroupObj = WCGSingleConditionGroupObj.readConditionGroupList(_str, errorStr);
            teamSCRange._m_intRange = new WCGIntRange(minStr,maxStr);

            return teamSCRange;
        }
        catch (Exception)
        {
            // Because _str was reassigned above, this logs only the text still left at the point
            // of failure, not the full input.
            Debug.LogError("条件配置错误 - TEAM_S_R example: TEAM_S_R:min:max:condition Error Str: " + _str);
            return null;
        }
    }
}
