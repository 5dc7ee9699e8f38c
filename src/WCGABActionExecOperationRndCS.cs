/*
 * For every team actor that passes a configured condition group, confirms one random operation.
 * The choice is made from the operations the actor returns for the configured ids at the current
 * logic time. The working list is borrowed from WCGOperationListCache and handed back after the
 * loop. read parses a string of colon-separated ids, followed by '@' and the condition group text.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class WCGABActionExecOperationRndCS : _AWCGBasicABAction
{
    private readonly List<int> _m_operationIds = new List<int>();
    private WCGSingleConditionGroupObj _m_singleCondition;

    #region implements from _AWCGBasicABAction

    public override EWCGABActionType actionType
    {
        get { return EWCGABActionType.EXEC_OPERATION_RND_CS; }
    }

    public override EWCGABActionRes dealAction(WCGAutoBattle _ab)
    {
        // Borrowed from the shared cache; it is returned at the end of dealAction and must not be
        // kept.
        List<WCGActorOperation> operations = WCGSingleton<WCGOperationListCache>.instance.popItem();
        for (int i = 0; i < _ab.Team.ActorMgr.Count; ++i)
        {
            WCGActorLogic actor = _ab.Team.ActorMgr[i];
            if (!WCGSingleton<WCGSingleConditionDealerMgr>.instance.IsEnable(_m_singleCondition, actor, null, 0))
            {
                continue;
            }
            // Cleared before each actor, so one actor's operations never count for the next.
            operations.Clear();
            actor.getOperationList(operations, _m_operationIds, _ab.Team.BattleMgr._logicTimeMS);
            if (operations.Count <= 0)
            {
                continue;
            }
            int index = UnityEngine.Random.Range(0, operations.Count);
            WCGSingleton<WCGBattleInteract>.instance.ConfimActorOperation(actor, operations[index]);
        }
        WCGSingleton<WCGOperationListCache>.instance.pushBackCacheItem(operations);
        // Reports success even when no actor confirmed an operation.
        return EWCGABActionRes.DONE_SUC;
    }

    #endregion

    public static WCGABActionExecOperationRndCS read(string _infoStr)
    {
        WCGABActionExecOperationRndCS op = new WCGABActionExecOperationRndCS();
        try
        {
            int indexOp = _infoStr.LastIndexOf(':');

            // The padded width never exceeds the input length, so paramStr holds the same text as
            // _infoStr.
            string paramStr = _infoStr.PadLeft(Math.Max(indexOp, 0));

            // For "3:7@cond", paramEnds[0] is "3:7", giving ids 3 and 7, and paramEnds[1] is
            // "cond". Without an '@', reading paramEnds[1] throws, and the exception is logged and
            // rethrown.
            string[] paramEnds = paramStr.Split('@');

            string[] operationIds = paramEnds[0].Split(':');
            for (int i = 0; i < operationIds.Length; ++i)
            {
                // An empty or non-numeric segment, such as the middle one in "3::7", makes
                // int.Parse throw.
                int id = int.Parse(operationIds[i]);
                op._m_operationIds.Add(id);
            }

            op._m_singleCondition = WCGSingleConditionGroupObj.readConditionGroupList(paramEnds[1], "WCGABActionExecOperationRndCS");
        }
        catch (Exception e)
        {
            UnityEngine.Debug.LogException(e);
            throw;
        }

        return op;
    }
}
