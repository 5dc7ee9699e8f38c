/// <summary>
/// Counts the actor's self-or-ally actors of the condition's ActorType that are alive and pass its
/// condition list, then passes when CountRange accepts the count. The candidate list is borrowed
/// from the battle manager's pool and handed back in finally.
/// </summary>
public class SelfCountDealer : SingleCondtionDealer
{
    public override EWCGSingleConditionType conditionType
    {
        get { return EWCGSingleConditionType.SELF_CNT; }
    }

    public override bool isEnable(WCGActorLogic _actor, _AWCGBasicSingleCondition _condition,
        WCGEffectVariableInfo _variableInfo, long _timeline)
    {
        WCGConditionSelfCount condition = _condition as WCGConditionSelfCount;
        var actors = _actor.BelongTeam.BattleMgr.popNewActorList();
        _actor.BelongTeam.BattleMgr.GetActorList(_actor, WCGResCommon.WCG_C_RELATION_SELF_ALLY, actors);
        int count = 0;
        try
        {
            int length = actors.Count;
            WCGActorLogic temp = null;
            for (int i = 0; i < length; i++)
            {
                temp = actors[i];
                // The type is checked first, so the nested condition list runs only for actors of
                // the wanted type.
                if (temp.ActorRef.actor_type == condition.ActorType)
                {
                    if (!temp.IsDeath() && WCGSingleton<WCGSingleConditionDealerMgr>.instance.IsEnable(condition.ConditionList, temp,
                        _variableInfo, _timeline))
                    {
                        count++;
                    }
                }
            }
        }
        finally
        {
            _actor.BelongTeam.BattleMgr.pushBackActorList(actors);
            actors = null;
        }

        // No matches gives a count of zero, which CountRange alone judges.
        return condition.CountRange.inRange(count);
    }
}
