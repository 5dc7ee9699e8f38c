/*
 * Parses a player level range given as min:max into a TUTORIAL_PLAYER_LEVEL condition, stored as a
 * WCGIntRange.
 */
using System;
using UnityEngine;

/// <summary>
/// 角色等级区域
/// </summary>
public class WCGTutorialConditionPlayerLevel : _AWCGBasicTutorialCondition
{
    /// <summary>
    /// 角色等级区域范围值
    /// </summary>
    private WCGIntRange _m_iRangeLevel;
    public WCGIntRange RangeLevel
    {
        get { return _m_iRangeLevel; }
    }


    public override EWCGTutorialConditionType conditionType
    {
        get { return EWCGTutorialConditionType.TUTORIAL_PLAYER_LEVEL; }
    }

    /// <summary>
    /// 读取条件
    /// </summary>
    /// <param name="_str"></param>
    /// <returns></returns>
    public static WCGTutorialConditionPlayerLevel readCond(string _str)
    {
        WCGTutorialConditionPlayerLevel infoCond = new WCGTutorialConditionPlayerLevel();
        string[] infoArray = _str.Split(':');
        // At least two parts are required and extras are ignored, so "10:20:x" gives the range
        // built from "10" and "20".
        if (infoArray.Length < 2)
        {
            Debug.LogError("条件配置错误 - PLAYER_LEVEL example: enum:min:max Error Str: " + _str);
            return null;
        }

        try
        {
            // Any exception from WCGIntRange while reading the two strings is caught and turns
            // into a logged null.
            infoCond._m_iRangeLevel = new WCGIntRange(infoArray[0], infoArray[1]);
            return infoCond;
        }
        catch (Exception )
        {
            Debug.LogError("条件配置错误 - PLAYER_LEVEL   example: enum:min:max Error Str: " + _str);
            return null;
        }
    }
}
