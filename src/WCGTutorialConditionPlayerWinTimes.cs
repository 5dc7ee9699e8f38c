/*
 * Parses a win-count condition as a plain min:max pair into a range. Fewer than two fields or a
 * failed range parse is logged and returns null.
 */
using System;
using UnityEngine;

public class WCGTutorialConditionPlayerWinTimes : _AWCGBasicTutorialCondition
{
    private WCGIntRange _m_iRangeWinTimes;

    public WCGIntRange RangeWinTimes { get { return _m_iRangeWinTimes; } }

    public override EWCGTutorialConditionType conditionType { get { return EWCGTutorialConditionType.WIN_TIMES_REACH; } }

    public static WCGTutorialConditionPlayerWinTimes readCond(string _str)
    {
        WCGTutorialConditionPlayerWinTimes conditionPWT = new WCGTutorialConditionPlayerWinTimes();

        // No type prefix is expected: the first field is the minimum and the second is the
        // maximum. Any later fields are ignored.
        string[] strArr = _str.Split(':');

        if (strArr.Length < 2)
        {
            Debug.LogError("条件配置错误 - WIN_TIMES_REACH example: enum:min:max Error Str: " + _str);
            return null;
        }

        try
        {
            // The catch below covers exceptions from the range constructor, so the caller only
            // ever sees a value or null.
            conditionPWT._m_iRangeWinTimes = new WCGIntRange(strArr[0], strArr[1]);

            return conditionPWT;
        }
        catch (System.Exception)
        {
            Debug.LogError("条件配置错误 - WIN_TIMES_REACH   example: enum:min:max Error Str: " + _str);
            return null;
        }
    }
}
