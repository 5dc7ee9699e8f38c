/*
 * Builds an int bit mask of EWCGActorSpecialType tags from a colon-separated list for the
 * SPE_TAG_T condition, one bit per tag at 1 << (enum value); a single unknown name makes the read
 * log and return null.
 */
using System;
using UnityEngine;
using LitJson;

/// <summary>
/// 满足特殊Tag条件-目标
/// </summary>
public class WCGConditionSpecialTag_T : _AWCGBasicSingleCondition
{
    // 含有特殊标记
    private int _m_lSpecialTag;

    public int SpecialTag
    {
        get { return _m_lSpecialTag; }
    }

    public override EWCGSingleConditionType conditionType
    {
        get { return EWCGSingleConditionType.SPE_TAG_T; }
    }

    /// <summary>
    /// 解析单个条件参数
    /// </summary>
    public static WCGConditionSpecialTag_T readCond(string _str)
    {
        WCGConditionSpecialTag_T infoCond = new WCGConditionSpecialTag_T();
        string[] infoArray = _str.Split(':');
        try
        {
            for (int i = 0; i < infoArray.Length; ++i)
            {
                // Names match case-insensitively, and an empty string still splits into one empty
                // part, which throws here.
                EWCGActorSpecialType lTag = (EWCGActorSpecialType)Enum.Parse(typeof(EWCGActorSpecialType), infoArray[i], true);
                // For example, values 1 and 2 OR together to 2 | 4 = 6, and listing a tag twice
                // leaves the mask unchanged.
                infoCond._m_lSpecialTag |= (1 << (int)lTag);
            }
            return infoCond;
        }
        catch (Exception)
        {
            Debug.LogError("条件配置错误 - Special_Tag example: enum:target:tag1:tag2.... " + _str);
            return null;
        }
    }
}
