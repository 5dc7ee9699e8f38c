/// <summary>
/// Decides whether an actor can start the operation whose ID the condition names, returning true
/// only when a chain of gates all pass in order. The actor must exist with level and operation info
/// and must not already be operating, and its level must define the operation. The operation's done
/// conditions must not yet hold, its show conditions must hold, and its operation conditions must
/// hold under AND. Finally, the team's main city level must reach the actor's recommend value and
/// the team's resources must cover the operation's costs.
/// </summary>
public class ActionOperationFeasibility : SingleCondtionDealer
{
    public override EWCGSingleConditionType conditionType
    {
        get { return EWCGSingleConditionType.ACTOR_OPERATION_FEASIBILITY; }
    }

    public override bool isEnable(WCGActorLogic _actor, _AWCGBasicSingleCondition _condition,
        WCGEffectVariableInfo _variableInfo, long _timeline)
    {
        if (_actor == null || _actor.ActorLevel == null || _actor.OperationInfo == null || _actor.OperationInfo.isOpIng)
        {
            return false;
        }

        WCGConditionActorOperationFeasibility fea = _condition as WCGConditionActorOperationFeasibility;
        WCGActorOperation operation = _actor.ActorLevel.GetOperation(fea.OperationID);
        if (operation == null)
        {
            return false;
        }

        //满足条件已满足
        if (WCGSingleton<WCGSingleConditionDealerMgr>.instance.IsEnable(operation.actor_conditon_done_list, _actor,
            null, 0))
        {
            return false;
        }

        //显示条件，如不满足，不能满足其他的条件
        if (WCGSingleton<WCGSingleConditionDealerMgr>.instance.IsEnable(operation.actor_condition_list_show, _actor,
            null, 0) == false)
        {
            return false;
        }

        //操作条件，满足就可以操作
        if (WCGSingleton<WCGSingleConditionDealerMgr>.instance.IsEnable(operation.actor_condition_list, _actor,
            EWCGJudgeChar.AND, null, 0) == false)
        {
            return false;
        }

        //操作推荐条件
        if (_actor.ActorRef == null || _actor.BelongTeam == null ||
            _actor.BelongTeam.mainCityLvl < _actor.ActorRef.recommend_condition)
        {
            return false;
        }

        //操作资源条件
        if (!_actor.BelongTeam.ResourceMgr.OperationEnough(operation.cost_condition_list))
        {
            return false;
        }

        return true;
    }
}
