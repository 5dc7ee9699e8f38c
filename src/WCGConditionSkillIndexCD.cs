/*
 * Parses a single integer skill index into an SK_IDX_OK condition, returning null after logging
 * when the text is not an int.
 */
using System;
using UnityEngine;
using LitJson;

/// <summary>
/// 满足技能是否可释放
/// </summary>
public class WCGConditionSkillIndexCD : _AWCGBasicSingleCondition
{
    /// <summary>
    /// 技能Index
    /// </summary>
    private int _m_iSkillIdx = 0;
    public int SkillIdx
    {
        get { return _m_iSkillIdx; }
    }

    public override EWCGSingleConditionType conditionType
    {
        get { return EWCGSingleConditionType.SK_IDX_OK; }
    }

    public static WCGConditionSkillIndexCD read(string _infoStr)
    {
        WCGConditionSkillIndexCD lCond = new WCGConditionSkillIndexCD();
        try
        {
            // The whole string must be one int: "2" gives index 2, while "2:3" or an empty string
            // makes int.Parse throw, and the catch returns null.
            lCond._m_iSkillIdx = int.Parse(_infoStr);
            return lCond;
        }
        catch (Exception)
        {
            Debug.LogError("条件配置错误 - SKILL_IDX_CD_OK example: enum:skill_Idx Error Str: " + _infoStr);
            return null;
        }
    }
}
