/*
 * Wraps a team-condition group list, read from the whole input string, as a TEAM_COND condition.
 */
using UnityEngine;
using LitJson;

public class WCGConditionTeamCond : _AWCGBasicSingleCondition
{
    /// <summary>
	/// 满足团队条件判定
    /// </summary>
    private WCGTeamConditionGroupObj _m_aABConidtionGroupObj = null;

    public WCGTeamConditionGroupObj TeamConidtionGroupObj
    {
        get { return _m_aABConidtionGroupObj; }
    }

    public override EWCGSingleConditionType conditionType
    {
        get { return EWCGSingleConditionType.TEAM_COND; }
    }

    public static WCGConditionTeamCond readCond(string _str)
    {
        WCGConditionTeamCond cond = new WCGConditionTeamCond();
        // There is no split, check or try/catch here: the full string goes to
        // readConditionGroupList with an empty error text, and anything that call throws reaches
        // the caller.
        cond._m_aABConidtionGroupObj = WCGTeamConditionGroupObj.readConditionGroupList(_str, string.Empty);
        return cond;
    }
}
