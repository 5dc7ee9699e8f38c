/*
 * Parses a team property type and a float min/max pair into a TEAM_P_R single condition; short
 * input or any parse failure logs the string and returns null.
 */
using System;
using UnityEngine;
using LitJson;

/// <summary>
/// 满足团队属性
/// </summary>
public class WCGConditionTeamProRange : _AWCGBasicSingleCondition
{
    private EWCGTeamPropertyType _m_ePropertyType;
    public EWCGTeamPropertyType PropertyType
    {
        get { return _m_ePropertyType; }
    }

    private WCGFloatRange _m_lRange = null;
    public WCGFloatRange Range
    {
        get { return _m_lRange; }
    }

    public override EWCGSingleConditionType conditionType
    {
        get { return EWCGSingleConditionType.TEAM_P_R; }
    }

    public static WCGConditionTeamProRange readCond(string _str)
    {
        WCGConditionTeamProRange infoCond = new WCGConditionTeamProRange();
        string[] infoArray = _str.Split(':');
        // Three parts are needed (property, min and max). Checking first keeps the index reads
        // below in bounds, and parts past the third are ignored.
        if (infoArray.Length < 3)
        {
            Debug.LogError("条件配置错误 - team_pro_range example: enum:property:min:max Error Str: " + _str);
            return null;
        }

        try
        {
            // Enum.Parse matches names case-insensitively and also accepts a numeric string, while
            // an unknown name throws into the catch.
            infoCond._m_ePropertyType = (EWCGTeamPropertyType)Enum.Parse(typeof(EWCGTeamPropertyType), infoArray[0], true);
            // Input of the form name:0:100 gives a WCGFloatRange built from the strings "0" and
            // "100", and any exception from that constructor also ends in the catch.
            infoCond._m_lRange = new WCGFloatRange(infoArray[1], infoArray[2]);
            return infoCond;
        }
        catch (Exception)
        {
            Debug.LogError("条件配置错误 - team_pro_range example: enum:property:min:max Error Str: " + _str);
            return null;
        }
    }
}
