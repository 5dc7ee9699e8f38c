/*
 * Reads a relation list into one int mask through WCGResCommon.readRelationBitValue and wraps it
 * as an AREA_RELATION condition; if that call throws, the input is logged and null is returned.
 */
using System;
using UnityEngine;

/// <summary>
/// 区域中的关系
/// </summary>
public class WCGConditionSingleAreaRelation : _AWCGBasicSingleCondition
{
    //单位关系位标
    private int _m_iRelationShip;
    public int RelationShip
    {
        get { return _m_iRelationShip; }
    }

    public override EWCGSingleConditionType conditionType
    {
        get { return EWCGSingleConditionType.AREA_RELATION; }
    }

    public static WCGConditionSingleAreaRelation readCond(string _infoStr)
    {
        WCGConditionSingleAreaRelation lCond = new WCGConditionSingleAreaRelation();
        try
        {
            // The string is passed on unsplit, and this class does no separator handling of its
            // own.
            lCond._m_iRelationShip = WCGResCommon.readRelationBitValue(_infoStr);
        }
        catch (Exception)
        {
            Debug.LogError("枚举:关系集合（用@分隔） 比如：area_relation:self@ally 配置错误，_infoStr:" + _infoStr);
            return null;
        }
        return lCond;
    }
}
