/*
 * Builds an int bit mask of EWCGActorUnitType values from a colon-separated list for the
 * UNIT_TYP_F condition, one bit at 1 << (enum value) per listed type; one bad name fails the whole
 * read.
 */
using System;
using UnityEngine;
using LitJson;

/// <summary>
/// 满足unit类型条件-效果施加目标
/// </summary>
public class WCGConditionUnitTyp_F : _AWCGBasicSingleCondition
{
    private int _m_lUnitType;

    public int unitType
    {
        get { return _m_lUnitType; }
    }

    public override EWCGSingleConditionType conditionType
    {
        get { return EWCGSingleConditionType.UNIT_TYP_F; }
    }

    /// <summary>
    /// 解析单个条件参数
    /// </summary>
    public static WCGConditionUnitTyp_F readCond(string _str)
    {
        WCGConditionUnitTyp_F infoCond = new WCGConditionUnitTyp_F();
        string[] infoArray = _str.Split(':');
        try
        {
            for (int i = 0; i < infoArray.Length; ++i)
            {
                // Names are parsed case-insensitively, and an empty input gives one empty part
                // that throws here.
                EWCGActorUnitType lTag = (EWCGActorUnitType)Enum.Parse(typeof(EWCGActorUnitType), infoArray[i], true);
				// For example, types with values 0 and 2 give 1 | 4 = 5, and a repeated type
				// leaves the mask unchanged.
				infoCond._m_lUnitType |= (1 << (int)lTag);
            }
            return infoCond;
        }
        catch (Exception)
        {
            Debug.LogError("条件配置错误 - unit_typ_f example: unit_typ_f:tag1:tag2.... " + _str);
            return null;
        }
    }
}
