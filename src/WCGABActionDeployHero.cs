/*
 * Puts one hero, chosen by actor id, at a fixed map position read from "act_id:map_x:map_z". The
 * result is DONE_SUC when PutHero reports success and FAIL otherwise.
 */
using System;
using UnityEngine;

/**
  *<summary> 放置英雄 </sumary>
  */
public class WCGABActionDeployHero : _AWCGBasicABAction
{
    #region ************************成员变量 ***********************
    private long _m_actorId;
    private int _m_mapPosX;
    private int _m_mapPosZ;
    #endregion
    #region *********************公开方法*********************
    public override EWCGABActionType actionType
    {
        get { return EWCGABActionType.DEPLOY_HERO; }
    }

    public override EWCGABActionRes dealAction(WCGAutoBattle _ab)
    {
        // The configured point is passed as is, with no buildable-position search like the one the
        // building actions use.
        if (WCGSingleton<WCGBattleInteract>.instance.PutHero(new DLMapPos(_m_mapPosX, _m_mapPosZ), _m_actorId, _ab.Team))
        {
            return EWCGABActionRes.DONE_SUC;
        }
        return EWCGABActionRes.FAIL;
    }
    public static WCGABActionDeployHero read(string _infoStr)
    {
        WCGABActionDeployHero res = new WCGABActionDeployHero();
        try
        {
            string[] infoArr = _infoStr.Split(':');
            // Fields after the third are ignored; fewer than three fields throw, and the exception
            // is logged and rethrown.
            res._m_actorId = Int64.Parse(infoArr[0]);
            res._m_mapPosX = Int32.Parse(infoArr[1]);
            res._m_mapPosZ = Int32.Parse(infoArr[2]);
        }
        catch (Exception ex)
        {
            Debug.LogError("条件配置错误 - DEPLOY_HERO example: act_id:map_x:map_z Error Str: " + _infoStr);
            throw;
        }
        return res;
    }
    #endregion
}
