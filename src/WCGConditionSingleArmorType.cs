/*
 * Reads armor types into one int mask through WCGResCommon.readArmorTypeBitValue and wraps it as
 * an ARMOR_TYPE condition; if that call throws, the input is logged and null is returned.
 */
using System;
using UnityEngine;

/// <summary>
/// 是否满足护甲类型
/// </summary>
public class WCGConditionSingleArmorType : _AWCGBasicSingleCondition
{
    //bit位为1 满足护甲类型；bit位为0 不满足护甲类型
    private int _m_iArmorType;
    public int ArmorType
    {
        get { return _m_iArmorType; }
    }

    public override EWCGSingleConditionType conditionType
    {
        get { return EWCGSingleConditionType.ARMOR_TYPE; }
    }

    /// <summary>
    /// 解析单个条件参数
    /// </summary>
    public static WCGConditionSingleArmorType readCond(string _infoStr)
    {
        WCGConditionSingleArmorType lCond = new WCGConditionSingleArmorType();
        try
        {
            // The whole input goes to the helper unsplit, and no check is made here, so whatever
            // mask comes back, 0 included, is stored as-is.
            lCond._m_iArmorType = WCGResCommon.readArmorTypeBitValue(_infoStr);
        }
        catch (Exception)
        {
            Debug.LogError("枚举:护甲类型枚举:护甲类型枚举... 比如：armor_type:soft:heavy:wall:hero 配置错误，_infoStr:" + _infoStr);
            return null;
        }
        return lCond;
    }
}
