/*
 * Reads a RELATION both-condition by delegating to WCGResCommon.readRelationBitValue. There is no
 * try/catch here, so any exception from that reader propagates to the caller instead of producing
 * null.
 */
using UnityEngine;

/// <summary>
/// 关系值条件.
/// </summary>
public class WCGConditionRelation : _AWCGBasicBothCondition
{
    private int _m_iRelationShip;

    public WCGConditionRelation()
    {
    }

    public int RelationShip
    {
        get { return _m_iRelationShip; }
    }

    public override EWCGBothConditionType conditionType
    {
        get { return EWCGBothConditionType.RELATION; }
    }

    public static WCGConditionRelation read(string _str)
    {
        int val = WCGResCommon.readRelationBitValue(_str);
        return new WCGConditionRelation {_m_iRelationShip = val};
    }
}
