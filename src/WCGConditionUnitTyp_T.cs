/*
 * Builds an int bit mask of EWCGActorUnitType values from a colon-separated list for the
 * UNIT_TYP_T condition, setting bit 1 << (enum value) per listed type; any unknown name logs the
 * input and returns null.
 */
using System;
using UnityEngine;
using LitJson;

/// <summary>
/// 满足unit类型条件-目标
/// </summary>
public class WCGConditionUnitTyp_T : _AWCGBasicSingleCondition
{
    private int _m_lUnitType;

    public int unitType
    {
        get { return _m_lUnitType; }
    }

    public override EWCGSingleConditionType conditionType
    {
        get { return EWCGSingleConditionType.UNIT_TYP_T; }
    }

    /// <summary>
    /// 解析单个条件参数
    /// </summary>
    public static WCGConditionUnitTyp_T readCond(string _str)
    {
        WCGConditionUnitTyp_T infoCond = new WCGConditionUnitTyp_T();
        string[] infoArray = _str.Split(':');
        try
        {
            for (int i = 0; i < infoArray.Length; ++i)
            {
                // Each part is matched case-insensitively, so an empty string, which splits into
                // one empty part, throws here.
                EWCGActorUnitType lTag = (EWCGActorUnitType)Enum.Parse(typeof(EWCGActorUnitType), infoArray[i], true);
                // Types with values 1 and 3 combine to 2 | 8 = 10, and duplicates set a bit that
                // is already set.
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
