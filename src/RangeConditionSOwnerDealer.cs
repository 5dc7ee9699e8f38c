/*
 * Passes when at least one actor near the owner meets the condition's list. The owner falls back
 * to the actor itself, and the search centers on the owner's position. Candidates come from the
 * area manager's pooled list and must be selectable and alive, must have the condition's
 * relationship to the owner, must lie within range and must pass the conditions themselves.
 */
using System;

public class RangeConditionSOwnerDealer : SingleCondtionDealer
{
    public override EWCGSingleConditionType conditionType
    {
        get { return EWCGSingleConditionType.RNG_S_O_COND; }
    }

    public override bool isEnable(WCGActorLogic _actor, _AWCGBasicSingleCondition _condition,
        WCGEffectVariableInfo _variableInfo, long _timeline)
    {
        LANRARIAConditionRangeConditionSOwner cond = _condition as LANRARIAConditionRangeConditionSOwner;
        WCGActorLogic owner = _actor.Owner;
        if (owner == null)
        {
            owner = _actor;
        }

        // Range and LOCK_RANGE are added before integer division by 100: 450 plus 80 gives 530,
        // then 5, so sqrRange is 25.
        int range = (cond.Range + DLCommon.toInt(owner.GetProperty(EWCGPropertyType.LOCK_RANGE))) / 100;
        var pos = owner.CenterPos;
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
                    return true;
                }
            }
        }
        finally
        {
            // The finally block also runs on the early true return, so the pooled list goes back
            // to the pool on every path.
            owner.BelongTeam.BattleMgr.pushBackActorList(actors);
            actors = null;
        }

        return false;
    }
}
