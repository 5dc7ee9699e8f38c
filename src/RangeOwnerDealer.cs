/*
 * Passes on the first actor near the owner whose move type is in the condition's MoveType mask and
 * who is selectable, alive, related to the owner as RelationType says, and within range. The owner
 * falls back to the actor itself, and the center position and LOCK_RANGE bonus come from the
 * owner, so the radius is the configured range plus that bonus, divided by 100.
 */
using System;

public class RangeOwnerDealer : SingleCondtionDealer
{
    public override EWCGSingleConditionType conditionType
    {
        get { return EWCGSingleConditionType.RANGE_O; }
    }

    public override bool isEnable(WCGActorLogic _actor, _AWCGBasicSingleCondition _condtion,
        WCGEffectVariableInfo _variableInfo, long _timeline)
    {
        LANRARIAConditionRange_Owner condition = _condtion as LANRARIAConditionRange_Owner;
        WCGActorLogic owner = _actor.Owner;
        if (owner == null)
        {
            owner = _actor;
        }

        var pos = owner.CenterPos;
        int range = (condition.Range + DLCommon.toInt(owner.GetProperty(EWCGPropertyType.LOCK_RANGE))) / 100;
        var actors = owner.BelongTeam.BattleMgr.areaMgr.getActorList(pos, range);
        int length = actors.Count;
        int sqrRange = range * range;
        WCGActorLogic temp = null;
        for (int i = 0; i < length; i++)
        {
            temp = actors[i];
            if (temp.CannotSelect())
                continue;
            // move_type selects one bit: move_type 1 gives 2, so a MoveType mask of 3 admits the
            // actor and a mask of 4 does not.
            int moveType = 1 << ((int) temp.ActorRef.move_type);
            if (((moveType & condition.MoveType) != 0) && temp.IsDeath() == false &&
                WCGBattleCommon.IsRelationship(owner, temp, condition.RelationType) == true &&
                WCGBattleCommon.IsInSqrRange(pos, temp.CenterPos, range, sqrRange) == true)
            {
                return true;
            }
        }

        return false;
    }
}
