/*
 * Parses a skill id with an optional skill level into an SK_OK condition; a bad id or level logs
 * the input and returns null.
 */
using System;
using UnityEngine;
using LitJson;

/// <summary>
/// 满足技能是否可释放
/// </summary>
public class WCGConditionSkillCD : _AWCGBasicSingleCondition
{
    /// <summary>
    /// 技能id
    /// </summary>
    private long _m_lSkillId = 0;
    public long SkillID
    {
        get { return _m_lSkillId; }
    }

    /// <summary>
    /// 技能等级
    /// </summary>
    private int _m_iSkillLevel = 0;
    public int SkillLevel
    {
        get { return _m_iSkillLevel; }
    }

    public override EWCGSingleConditionType conditionType
    {
        get { return EWCGSingleConditionType.SK_OK; }
    }

    public static WCGConditionSkillCD read(string _infoStr)
    {
        WCGConditionSkillCD lCond = new WCGConditionSkillCD();
        string[] lArray = _infoStr.Split(':');
        try
        {
            // long.Parse throws on empty, non-numeric or out-of-range text, and the catch turns
            // that into a logged null. For example, "1001:2" gives id 1001 and level 2.
            lCond._m_lSkillId = long.Parse(lArray[0]);
            // "1001" alone leaves the level at its initial 0, and parts after the second are
            // ignored.
            if (lArray.Length > 1)
            {
                lCond._m_iSkillLevel = int.Parse(lArray[1]);
            }
            return lCond;
        }
        catch (Exception)
        {
            Debug.LogError("条件配置错误 - SKILL_CD_OK example: enum:skillId:skillLevel Error Str: " + _infoStr);
            return null;
        }
    }
}
