/*
 * Parses a completed-tutorial id into a TUTORIAL_DONE_TUTORIAL_ID condition, rejecting null or
 * empty input before parsing.
 */
using System;
using UnityEngine;

/// <summary>
/// 完成的引导ID
/// </summary>
public class WCGTutorialConditionDoneTutorialID : _AWCGBasicTutorialCondition
{
    private long _m_lDoneTutorialId;

    public long doneTutorialID
    {
        get { return _m_lDoneTutorialId; }
    }

    public override EWCGTutorialConditionType conditionType
    {
        get { return EWCGTutorialConditionType.TUTORIAL_DONE_TUTORIAL_ID; }
    }

    public static WCGTutorialConditionDoneTutorialID readCond(string _str)
    {
        if (string.IsNullOrEmpty(_str))
        {
            Debug.LogError("条件配置错误 - DONE_TUTORIAL_ID example: enum:tutorialId Error Str: " + _str);
            return null;
        }

        WCGTutorialConditionDoneTutorialID infoCond = new WCGTutorialConditionDoneTutorialID();

        try
        {
            // int.Parse widens into the long field, so only ids within int range are read. Larger
            // numbers or any non-numeric text such as "12:3" throw and yield null, while "1001"
            // gives 1001.
            infoCond._m_lDoneTutorialId = int.Parse(_str);
            return infoCond;
        }
        catch (Exception )
        {
            Debug.LogError("条件配置错误 - DONE_TUTORIAL_ID example: enum:tutorialId Error Str: " + _str);
            return null;
        }
    }
}
