/*
 * Puts a given number of soldiers of a configured actor and level at a fixed map position. The
 * config is "act_id:act_lvl:map_x:map_z:num". dealAction resolves the actor reference from the
 * global actor map and then its level info. It returns FAIL if either is missing or if PutActor
 * fails.
 */
using System;
using UnityEngine;

/**
  *<summary> 放置士兵 </sumary>
  */
public class WCGABActionDeploySoldier : _AWCGBasicABAction
{
    #region ************************成员变量 ***********************
    private long _m_actorId;
    private int _m_level;
    private int _m_mapPosX;
    private int _m_mapPosZ;
    private int _m_num;
    #endregion
    #region *********************公开方法*********************
    public override EWCGABActionType actionType
    {
        get { return EWCGABActionType.DEPLOY_SOLDIER; }
    }

    public override EWCGABActionRes dealAction(WCGAutoBattle _ab)
    {
        // The actor comes from the global reference data, not from the team's cards, so the team
        // does not need a card for it.
        WCGActorRefObj refObj = WCGSingleton<WCGRefCoreMgr>.instance.actorMap.getRef(_m_actorId);
        if (refObj == null)
        {
            return EWCGABActionRes.FAIL;
        }
        // The configured level must exist in this actor's level info, or nothing is placed.
        WCGActorLevel level = refObj.GetLevelInfo(_m_level);
        if (level == null)
        {
            return EWCGABActionRes.FAIL;
        }
        // The configured count is passed unchanged; DONE_SUC depends only on PutActor's result.
        if (WCGSingleton<WCGBattleInteract>.instance.PutActor(new DLMapPos(_m_mapPosX, _m_mapPosZ), refObj, level, _ab.Team, _m_num))
        {
            return EWCGABActionRes.DONE_SUC;
        }
        return EWCGABActionRes.FAIL;
    }
     /// <summary>
     /// 从配置中初始化
     /// </summary>
     /// <param name="_infoStr"></param>
     /// <returns></returns>
    public static WCGABActionDeploySoldier read(string _infoStr)
    {
        WCGABActionDeploySoldier res = new WCGABActionDeploySoldier();
        try
        {
            string[] infoArr = _infoStr.Split(':');
            res._m_actorId = Int64.Parse(infoArr[0]);
            res._m_level = Int32.Parse(infoArr[1]);
            res._m_mapPosX = Int32.Parse(infoArr[2]);
            res._m_mapPosZ = Int32.Parse(infoArr[3]);
            // All five fields are required; a missing or non-numeric field throws, and the
            // exception is logged and rethrown.
            res._m_num = Int32.Parse(infoArr[4]);
        }
        catch (Exception ex)
        {
            Debug.LogError("条件配置错误 - DEPLOY_SOLDIER example: act_id:act_lvl:map_x:map_z:num Error Str: " + _infoStr);
            throw;
        }
        return res;
    }
    #endregion
}
