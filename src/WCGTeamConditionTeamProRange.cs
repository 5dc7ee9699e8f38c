/*
 * Parses a team property type and a float min/max pair into a team-level TEAM_P_R condition
 * deriving from _AWCGBasicTeamCondition; short input or any parse failure logs the string and
 * returns null.
 */
using System;
using UnityEngine;

/// <summary>
/// 满足团队属性
/// </summary>
public class WCGTeamConditionTeamProRange : _AWCGBasicTeamCondition
{

    /// <summary>
    /// 团队属性
    /// </summary>
    private EWCGTeamPropertyType _m_ePropertyType;
    public EWCGTeamPropertyType PropertyType
    {
        get { return _m_ePropertyType; }
    }

    /// <summary>
    /// 范围
    /// </summary>
    private WCGFloatRange _m_lRange = null;
    public WCGFloatRange Range
    {
        get { return _m_lRange; }
    }

    /// <summary>
    /// This TEAM_P_R belongs to EWCGTeamConditionType, a different enum from the single-condition
    /// TEAM_P_R that WCGConditionTeamProRange returns.
    /// </summary>
    public override EWCGTeamConditionType conditionType
    {
        get { return EWCGTeamConditionType.TEAM_P_R; }
    }

    public static WCGTeamConditionTeamProRange readCond(string _str)
    {
        WCGTeamConditionTeamProRange infoCond = new WCGTeamConditionTeamProRange();
        string[] infoArray = _str.Split(':');
        // Property, min and max must all be present before the array is indexed, and parts beyond
        // them are ignored.
        if (infoArray.Length < 3)
        {
            Debug.LogError("条件配置错误 - team_pro_range example: enum:property:min:max Error Str: " + _str);
            return null;
        }

        try
        {
            // The name is matched case-insensitively, and an unknown one throws so the range is
            // never built.
            infoCond._m_ePropertyType = (EWCGTeamPropertyType)Enum.Parse(typeof(EWCGTeamPropertyType), infoArray[0], true);
            // For example, name:1:9 builds the range from "1" and "9".
            infoCond._m_lRange = new WCGFloatRange(infoArray[1], infoArray[2]);
            return infoCond;
        }
        catch (Exception )
        {
            Debug.LogError("条件配置错误 - team_pro_range example: enum:property:min:max Error Str: " + _str);
            return null;
        }
    }
}
