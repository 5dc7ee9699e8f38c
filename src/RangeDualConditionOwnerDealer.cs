/// <summary>
/// Passes when at least one actor near the owner satisfies a pair condition checked between the
/// original actor and that candidate. As in the single form, the owner falls back to the actor,
/// position and range come from the owner, and candidates must be selectable, alive, related to the
/// owner as the condition says and within the squared range. The pair check goes to the two-actor
/// condition manager with _actor, not the owner, as the first side.
/// </summary>
public class RangeDualConditionOwnerDealer : SingleCondtionDealer
{
    public override EWCGSingleConditionType conditionType
    {
        get { return EWCGSingleConditionType.RNG_D_O_COND; }
    }

    public override bool isEnable(WCGActorLogic _actor, _AWCGBasicSingleCondition _condtion,
        WCGEffectVariableInfo _variableInfo, long _timeline)
    {
        LANRARIAConditionRangeDualConditionOwner cond = _condtion as LANRARIAConditionRangeDualConditionOwner;
        WCGActorLogic owner = _actor.Owner;
        if (owner == null)
        {
            owner = _actor;
        }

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
                    WCGSingleton<WCGBothConditionDealerMgr>.instance.IsEnable(_actor, temp, cond.ConditionList,
                        _timeline) == true)
                {
                    return true;
                }
            }

            return false;
        }
        finally
        {
            // The finally block returns the pooled list whether a match returned early or the loop
            // ran out.
            owner.BelongTeam.BattleMgr.pushBackActorList(actors);
            actors = null;
        }
    }
}
