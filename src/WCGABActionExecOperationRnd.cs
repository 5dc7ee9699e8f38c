/*
 * Picks one random operation for the auto-battle team to confirm. The candidates come from the
 * team's cards whose actor type and recommend condition equal the configured values. Each
 * dealAction call rebuilds the candidates through calcOperationInfo and hands one entry to
 * WCGBattleInteract. read fills the three match fields from a colon-separated string, and the
 * candidate list is an instance buffer reused from call to call.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class WCGABActionExecOperationRnd : _AWCGBasicABAction
{
    /// <summary>
    /// Compared by equality with each card's recommend_condition, so only cards with exactly this
    /// value qualify.
    /// </summary>
    private int _m_recomendCondition;
    private EWCGActorType _m_actorType;
    private EWCGOperationType _m_operationType;
    /// <summary>
    /// Cleared at the start of each calcOperationInfo, so it holds only the candidates of the
    /// latest dealAction call.
    /// </summary>
    private List<OperationInfo> _m_operationInfo = new List<OperationInfo>();

    public override EWCGABActionType actionType
    {
        get { return EWCGABActionType.EXEC_OPERATION_RND; }
    }

    public override EWCGABActionRes dealAction(WCGAutoBattle _ab)
    {
        // Recomputed on every call, so resource and condition changes since the last call are
        // taken into account.
        calcOperationInfo(_ab.Team);
        if (_m_operationInfo.Count == 0)
        {
            return EWCGABActionRes.FAIL;
        }
        else
        {
            // The integer overload of Random.Range excludes its upper bound, so with 3 candidates
            // the index is 0, 1 or 2.
            int index = UnityEngine.Random.Range(0, _m_operationInfo.Count);
            WCGSingleton<WCGBattleInteract>.instance.ConfimActorOperation(_m_operationInfo[index].actorLogic,
                _m_operationInfo[index].actorOperation);
            return EWCGABActionRes.DONE_SUC;
        }
    }

    private void calcOperationInfo(WCGBattleTeam _team)
    {
        _m_operationInfo.Clear();
        for (int i = 0; i < _team.CardMgr.Count; i++)
        {
            if (_team.CardMgr[i].ActorData.actor_type != _m_actorType)
            {
                continue;
            }

            if (_m_recomendCondition != _team.CardMgr[i].ActorData.recommend_condition)
            {
                continue;
            }

            // Cards without a ConditionActor cannot offer operations and are skipped.
            WCGActorLogic actor = _team.CardMgr[i].ConditionActor;
            if (actor == null)
            {
                continue;
            }

            for (int j = 0; j < actor.ActorLevel.operation_list.Count; j++)
            {
                WCGActorOperation operation = actor.ActorLevel.operation_list[j];
                if (operation.operation_type != _m_operationType)
                {
                    continue;
                }

                // An operation is kept only when its show conditions pass for this actor and the
                // team's resources cover its cost list.
                if (
                    !WCGSingleton<WCGSingleConditionDealerMgr>.instance.IsEnable(operation.actor_condition_list_show,
                        actor, null, 0) ||
                    !_team.ResourceMgr.Enough(operation.cost_condition_list))
                {
                    continue;
                }

                _m_operationInfo.Add(new OperationInfo()
                {
                    actorLogic = actor,
                    actorOperation = operation
                });
            }
        }
    }

    /// <summary>
    /// Parses "recommend:actorType:operationType"; the actor type and the operation type are parsed
    /// from the second and third fields. Without a third field ("recommend:type") both come from the
    /// second.
    /// </summary>
    public static WCGABActionExecOperationRnd read(string _infoStr)
    {
        WCGABActionExecOperationRnd op = new WCGABActionExecOperationRnd();
        try
        {
            string[] infos = _infoStr.Split(':');
            op._m_recomendCondition = int.Parse(infos[0]);
            op._m_actorType = (EWCGActorType) Enum.Parse(typeof (EWCGActorType), infos[1]);
            // With two fields, both enums are parsed from the same text: "5:A" gives actor type A
            // and operation type A. With "5:A:B" the operation type is B. Enum.Parse is called
            // without ignoreCase here, so names must match in case.
            op._m_operationType = (EWCGOperationType) Enum.Parse(typeof (EWCGOperationType), infos[infos.Length > 2 ? 2 : 1]);
        }
        catch (Exception)
        {
            UnityEngine.Debug.LogError("条件配置错误 - EXEC_OPERATION example: act_id:operation_id Error Str: " + _infoStr);
            // Rethrows after logging, so the caller still receives the original exception.
            throw;
        }

        return op;
    }

    private struct OperationInfo
    {
        public WCGActorLogic actorLogic;
        public WCGActorOperation actorOperation;
    }
}
