/*
 * Parses a team group id followed by team-condition text into a SPE_TEAM_COND condition, handing
 * the text to WCGTeamConditionGroupObj.readConditionGroupList; any failure logs the input and
 * returns null.
 */
using System;
using UnityEngine;
using LitJson;

/// <summary>
/// 环境内置团队条件集合
/// </summary>
public class WCGConditionSpeTeamCond : _AWCGBasicSingleCondition
{
    /// <summary>
    /// This holds 0 until readCond parses the leading number.
    /// </summary>
    private int _m_iTeamGroupId = 0;

    private WCGTeamConditionGroupObj _m_aTeamConidtionGroupObj = null;

    public WCGTeamConditionGroupObj TeamConidtionGroupObj
    {
        get { return _m_aTeamConidtionGroupObj; }
    }

    public int TeamGroupId
    {
        get
        {
            return _m_iTeamGroupId;
        }
    }

    public override EWCGSingleConditionType conditionType
    {
        get { return EWCGSingleConditionType.SPE_TEAM_COND; }
    }

    public static WCGConditionSpeTeamCond readCond(string _str)
    {
        // The split makes at most two parts, so every colon after the first stays in the condition
        // text: "5:a:b" gives id 5 and "a:b". With no colon at all, tempArray[1] is out of range
        // and throws into the catch.
        string[] tempArray = _str.Split(new char[] { ':' }, 2);
        WCGConditionSpeTeamCond cond = new WCGConditionSpeTeamCond();

        try
        {
            
            cond._m_iTeamGroupId = int.Parse(tempArray[0]);
            // This text goes to the group reader together with the condition text it describes.
            string errorStr = "SPE_TEAM_COND 内置条件配置错误: " + tempArray[1];
            cond._m_aTeamConidtionGroupObj = WCGTeamConditionGroupObj.readConditionGroupList(tempArray[1], errorStr);
            return cond;
        }
        catch (Exception)
        {
            Debug.LogError("条件配置错误 - SPE_TEAM_COND example: enum:SPE_TEAM_COND(:condition) Error Str: " + _str);
            return null;
        }
    }
}
