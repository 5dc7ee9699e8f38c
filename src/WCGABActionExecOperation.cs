/*
 * Makes the team's first actor with a given id carry out one operation from its current level. The
 * config is "act_id:operation_id". The result is FAIL when the actor, its level or the operation
 * is missing; otherwise ConfimActorOperation is called and the result is DONE_SUC.
 */
using System;
using UnityEngine;

/**
  *<summary> 执行一个技能 </sumary>
  */
public class WCGABActionExecOperation : _AWCGBasicABAction
{
    #region ************************成员变量 ***********************
    private long _m_actorId;
    private int _m_operationId;
    #endregion
    #region *********************公开方法*********************
    public override EWCGABActionType actionType
    {
        get { return EWCGABActionType.EXEC_OPERATION; }
    }

    public override EWCGABActionRes dealAction(WCGAutoBattle _ab)
    {
        // Only the first actor with this id is used; other actors with the same id are left alone.
        WCGActorLogic actor = _ab.Team.ActorMgr.getFirstActor(_m_actorId);
        if (actor == null || actor.ActorLevel == null)
        {
            return EWCGABActionRes.FAIL;
        }
        // The operation is looked up on the actor's current level, so an id missing from that
        // level gives FAIL.
        WCGActorOperation opearation = actor.ActorLevel.GetOperation(_m_operationId);
        if (opearation == null)
        {
            return EWCGABActionRes.FAIL;
        }
        // No result comes back from this call, so DONE_SUC is returned once it finishes.
        WCGSingleton<WCGBattleInteract>.instance.ConfimActorOperation(actor, opearation);
        return EWCGABActionRes.DONE_SUC;
    }
     /// <summary>
     /// 从配置中初始化
     /// </summary>
     /// <param name="_infoStr"></param>
     /// <returns></returns>
    public static WCGABActionExecOperation read(string _infoStr)
    {
        WCGABActionExecOperation res = new WCGABActionExecOperation();
        try
        {
            string[] infoArr = _infoStr.Split(':');
            res._m_actorId = Int64.Parse(infoArr[0]);
            res._m_operationId = Int32.Parse(infoArr[1]);
        }
        catch (Exception ex)
        {
            Debug.LogError("条件配置错误 - EXEC_OPERATION example: act_id:operation_id Error Str: " + _infoStr);
            throw;
        }
        return res;
    }
    #endregion
}
