/*
 * Counts actors near the owner that pass the two-actor condition list together with the original
 * actor, then passes when CountRange accepts the count. The owner falls back to the actor, and the
 * search centers on the owner and uses the same selectable, alive, relationship and squared-range
 * filters as the other range checks.
 */
using System;

public class RangeDualNumberOwnerDealer : SingleCondtionDealer
{
    public override EWCGSingleConditionType conditionType
    {
        get { return EWCGSingleConditionType.RNG_NUM_D_O_COND; }
    }

    public override bool isEnable(WCGActorLogic _actor, _AWCGBasicSingleCondition _condtion,
        WCGEffectVariableInfo _variableInfo, long _timeline)
    {
        LANRARIAConditionRangeDualNumberOwner cond = _condtion as LANRARIAConditionRangeDualNumberOwner;
        WCGActorLogic owner = _actor.Owner;
        if (owner == null)
        {
            owner = _actor;
        }

        var pos = owner.CenterPos;
        int count = 0;
        // With Range 300 and LOCK_RANGE 0, the radius is 3 and sqrRange is 9; a Range of 99
        // truncates to radius 0.
        int range = (cond.Range + DLCommon.toInt(owner.GetProperty(EWCGPropertyType.LOCK_RANGE))) / 100;
        var actors = owner.BelongTeam.BattleMgr.areaMgr.popActorList(pos, range);
        int length = actors.Count;
        int sqrRange = range * range;
        WCGActorLogic temp = null;
        for (int i = 0; i < length; i++)
        {
            temp = actors[i];
            if (temp.CannotSelect())
                continue;
            if (temp.IsDeath() == false &&
                WCGBattleCommon.IsRelationship(owner, temp, cond.RelationType) == true &&
                WCGBattleCommon.IsInSqrRange(pos, temp.CenterPos, range, sqrRange) == true &&
                WCGSingleton<WCGBothConditionDealerMgr>.instance.IsEnable(_actor, temp, cond.CondtionList,
                    _timeline) == true)
            {
                count++;
            }
        }

        owner.BelongTeam.BattleMgr.pushBackActorList(actors);
        actors = null;
        // Zero matches still reach CountRange, so a range that accepts zero passes when no one
        // qualifies.
        return cond.CountRange.inRange(count);
    }
}
