/*
 * Parses a player-parameter condition from an EWCGPlayerParam name and a min:max range. Matching
 * ignores case. Too few fields or any parse error is logged and returns null.
 */
using System;
using UnityEngine;

/// <summary>
/// 格式: enum:paramIdx:range(min:max); example1 = HERO_LEVEL:4:(10:100);
/// </summary>
public class WCGTutorialConditionPlayerParam : _AWCGBasicTutorialCondition
{
    private EWCGPlayerParam _m_eParamType;

    private WCGIntRange _m_iRangeValue;

    public EWCGPlayerParam ParamType { get { return _m_eParamType; } }

    public WCGIntRange RangeValue { get { return _m_iRangeValue; } }

    public override EWCGTutorialConditionType conditionType { get { return EWCGTutorialConditionType.PLAYER_PARAM; } }

    public static WCGTutorialConditionPlayerParam readCond(string _str)
    {
        WCGTutorialConditionPlayerParam conditionPlayerParam = new WCGTutorialConditionPlayerParam();

        // Splitting on every ':' means a range written with an inner colon is split apart too.
        // Only the first three pieces are used.
        string[] strArr = _str.Split(':');

        if (strArr.Length < 3)
        {
            Debug.LogError("条件配置错误 - PLAYER_PARAM example: enum:EWCGPlayerParam:min:max Error Str: " + _str);
            return null;
        }

        try
        {
            // Enum.Parse accepts any casing of the name and also numeric text. A name that does
            // not match is caught below.
            conditionPlayerParam._m_eParamType = (EWCGPlayerParam)System.Enum.Parse(typeof(EWCGPlayerParam), strArr[0], true);

            // Any exception from building the range is caught by the same handler as the enum
            // parse.
            conditionPlayerParam._m_iRangeValue = new WCGIntRange(strArr[1], strArr[2]);
            
            return conditionPlayerParam;
        }
        catch (System.Exception)
        {
            Debug.LogError("条件配置错误 - PLAYER_PARAM   example: enum:EWCGPlayerParam:min:max Error Str: " + _str);
            return null;
        }
    }
}
