/*
 * Parses a team value type and a float min/max pair into a team-level TEAM_V_R condition, logging
 * and returning null on short input or any parse failure.
 */
using System;
using UnityEngine;

/// <summary>
/// 满足队伍数值判定
/// </summary>
public class WCGTeamConditionTeamValueRange : _AWCGBasicTeamCondition
{
    private EWCGTeamValueType _m_eValueType;
    public EWCGTeamValueType ValueType
    {
        get { return _m_eValueType; }
    }

    private WCGFloatRange _m_fRange = null;
    public WCGFloatRange Range
    {
        get { return _m_fRange; }
    }

    public override EWCGTeamConditionType conditionType
    {
        // This TEAM_V_R belongs to EWCGTeamConditionType, which is separate from the
        // single-condition enum that WCGConditionTeamValueRange uses.
        get { return EWCGTeamConditionType.TEAM_V_R; }
    }

    public static WCGTeamConditionTeamValueRange readCond(string _str)
    {
        WCGTeamConditionTeamValueRange infoCond = new WCGTeamConditionTeamValueRange();
        string[] infoArray = _str.Split(':');
        // At least three parts are needed before indexing, and extras are ignored.
        if (infoArray.Length < 3)
        {
            Debug.LogError("条件配置错误 - team_pro_range example: enum:property:min:max Error Str: " + _str);
            return null;
        }

        try
        {
            // The type name is case-insensitive. An unknown one throws, so the range is never
            // built.
            infoCond._m_eValueType = (EWCGTeamValueType)Enum.Parse(typeof(EWCGTeamValueType), infoArray[0], true);
            // For example, name:0:3 builds the range from "0" and "3".
            infoCond._m_fRange = new WCGFloatRange(infoArray[1], infoArray[2]);
            return infoCond;
        }
        catch (Exception )
        {
            Debug.LogError("条件配置错误 - team_pro_range example: enum:property:min:max Error Str: " + _str);
            return null;
        }
    }
}
