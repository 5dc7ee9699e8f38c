/// <summary>
/// Counts living self-or-ally actors whose level matches the caller's ActorLevel.condition_actor
/// and that pass the condition's list, then passes when CountRange accepts that count. Candidates
/// are gathered into a list borrowed from the battle manager's pool, so the list must be handed
/// back after use.
/// </summary>
public class PreBuildingConditionDealer : SingleCondtionDealer
{
    public override EWCGSingleConditionType conditionType
    {
        get { return EWCGSingleConditionType.PRE_BUILD_CND; }
    }

    public override bool isEnable(WCGActorLogic _actor, _AWCGBasicSingleCondition _condition,
        WCGEffectVariableInfo _variableInfo, long _timeline)
    {
        LANRARIAConditionPreBuildingCondition condition = _condition as LANRARIAConditionPreBuildingCondition;
        var actorList = _actor.BelongTeam.BattleMgr.popNewActorList();
        int count = 0;
        try
        {
            _actor.BelongTeam.BattleMgr.GetActorList(_actor, WCGResCommon.WCG_C_RELATION_SELF_ALLY, actorList);
            WCGActorLogic actor = null;
            for (int i = 0; i < actorList.Count; i++)
            {
                actor = actorList[i];
                // Both id and level must match, so the same id at another level is not counted.
                if (actor.ActorLevel.id == _actor.ActorLevel.condition_actor.Id &&
                    actor.ActorLevel.level == _actor.ActorLevel.condition_actor.level && actor.IsDeath() == false &&
                    WCGSingleton<WCGSingleConditionDealerMgr>.instance.IsEnable(condition.ConditionList, actor,
                        _variableInfo, _timeline) == true)
                {
                    count++;
                }
            }
        }
        finally
        {
            // Handing the list back in finally returns it to the pool even if a nested check
            // throws.
            _actor.BelongTeam.BattleMgr.pushBackActorList(actorList);
            actorList = null;
        }

        return condition.CountRange.inRange(count);
    }
}
