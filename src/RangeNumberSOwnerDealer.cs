/*
 * Counts actors near the owner that pass the condition's list on their own, then passes when
 * CountRange accepts the count. The owner falls back to the actor, and both the center position
 * and the LOCK_RANGE bonus come from the owner. Each candidate must be selectable and alive,
 * related to the owner as RelationType says, and inside the squared range.
 */
using System;

public class RangeNumberSOwnerDealer : SingleCondtionDealer
{
    public override EWCGSingleConditionType conditionType
    {
        get { return EWCGSingleConditionType.RNG_NUM_S_O_COND; }
    }

    public override bool isEnable(WCGActorLogic _actor, _AWCGBasicSingleCondition _condition,
        WCGEffectVariableInfo _variableInfo, long _timeline)
    {
        LANRARIAConditionRangeNumberSOwner cond = _condition as LANRARIAConditionRangeNumberSOwner;
        WCGActorLogic owner = _actor.Owner;
        if (owner == null)
        {
            owner = _actor;
        }

        var pos = owner.CenterPos;
        int count = 0;
        // LOCK_RANGE widens the configured range before the division by 100: 250 plus 150 gives
        // 400, a radius of 4 and a sqrRange of 16.
        int range = (cond.Range + DLCommon.toInt(owner.GetProperty(EWCGPropertyType.LOCK_RANGE))) / 100;
        var actors = owner.BelongTeam.BattleMgr.areaMgr.popActorList(pos, range);
        try
        {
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
                    WCGSingleton<WCGSingleConditionDealerMgr>.instance.IsEnable(cond.ConditionList, temp,
                        _variableInfo, _timeline) == true)
                {
                    count++;
                }
            }
        }
        finally
        {
            // Returning the list in finally gives it back to the pool even when a nested check
            // throws.
            owner.BelongTeam.BattleMgr.pushBackActorList(actors);
            actors = null;
        }

        return cond.CountRange.inRange(count);
    }
}
