/*
 * Builds an int bit mask of EWCGActorSpecialType tags from a colon-separated list for the
 * SPE_TAG_F condition. Each tag sets bit 1 << (its enum value), and a single unknown name fails
 * the whole read.
 */
using System;
using UnityEngine;
using LitJson;


/// <summary>
/// 满足特殊Tag条件-效果施加目标
/// </summary>
public class WCGConditionSpecialTag_F : _AWCGBasicSingleCondition
{
    // 含有特殊标记
    private int _m_lSpecialTag;

    public int SpecialTag
    {
        get { return _m_lSpecialTag; }
    }

    public override EWCGSingleConditionType conditionType
    {
        get { return EWCGSingleConditionType.SPE_TAG_F; }
    }

    /// <summary>
    /// 解析单个条件参数
    /// </summary>
    public static WCGConditionSpecialTag_F readCond(string _str)
    {
        WCGConditionSpecialTag_F infoCond = new WCGConditionSpecialTag_F();
        string[] infoArray = _str.Split(':');
        try
        {
            for (int i = 0; i < infoArray.Length; ++i)
            {
                // Each part is parsed case-insensitively, and an empty input still yields one
                // empty part that throws here.
                EWCGActorSpecialType lTag = (EWCGActorSpecialType)Enum.Parse(typeof(EWCGActorSpecialType), infoArray[i], true);
                // Tags with values 0 and 3 give 1 | 8 = 9, and a repeated tag sets the same bit
                // again, so duplicates change nothing.
                infoCond._m_lSpecialTag |= (1 << (int)lTag);
            }
            return infoCond;
        }
        catch (Exception )
        {
            Debug.LogError("条件配置错误 - Special_Tag example: enum:target:tag1:tag2.... " + _str);
            return null;
        }
    }
}
