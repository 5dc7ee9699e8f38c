/*
 * Sends the team's whole NORMAL soldier force and every hero to the position GetBeAttackedMapPos
 * returns, once the force is large enough. Both the counting pass and the deploying pass walk
 * CardMgr and skip null and non-NORMAL cards. The config is a single threshold.
 */
using System;
using UnityEngine;

/**
  *<summary> 派遣士兵到受到攻击的点 </sumary>
  */
public class WCGABActionDeploySoldierAttacked : _AWCGBasicABAction
{
    #region ************************成员变量 ***********************
    /// <summary>
    /// Threshold compared with the sum of RealHaveCount over NORMAL cards. For example, cards
    /// holding 4 and 3 against a threshold of 8 give 7 &lt; 8, so the result is FAIL and nothing
    /// moves.
    /// </summary>
    private int _m_enoughCount;
    #endregion
    #region *********************公开方法*********************
    public override EWCGABActionType actionType
    {
        get { return EWCGABActionType.DEPLOY_SOLDIER_ATTACKED; }
    }

    public override EWCGABActionRes dealAction(WCGAutoBattle _ab)
    {
        int actorCount = 0;
        WCGActorCardMgr.CardProduce cardProduce;
        for (int j = 0; j < _ab.Team.CardMgr.Count; ++j)
        {
            cardProduce = _ab.Team.CardMgr[j];
            if (cardProduce == null || cardProduce.ActorData.actor_type != EWCGActorType.NORMAL)
            {
                continue;
            }
            actorCount += cardProduce.RealHaveCount;
        }
        if (actorCount < _m_enoughCount)
        {
            return EWCGABActionRes.FAIL;
        }
        // One target point is shared by every soldier and hero sent in this call.
        DLMapPos pos = GetBeAttackedMapPos(_ab.Team);
        for (int j = 0; j < _ab.Team.CardMgr.Count; ++j)
        {
            cardProduce = _ab.Team.CardMgr[j];
            if (cardProduce == null || cardProduce.ActorData.actor_type != EWCGActorType.NORMAL)
            {
                continue;
            }
            // Cards with nothing available are skipped, so PutActor is never asked to send zero.
            if (cardProduce.RealHaveCount <= 0)
            {
                continue;
            }
            if (!WCGSingleton<WCGBattleInteract>.instance.PutActor(pos, cardProduce.ActorData, cardProduce.ActorLevel, _ab.Team, cardProduce.RealHaveCount))
            {
                return EWCGABActionRes.FAIL;
            }
        }
        // Soldiers are already out at this point, so a team without heroes still gets FAIL.
        if (_ab.Team.heroMgr.Count <= 0)
        {
            return EWCGABActionRes.FAIL;
        }
        for (int i = 0; i < _ab.Team.heroMgr.Count; ++i)
        {
            if (!WCGSingleton<WCGBattleInteract>.instance.PutHero(pos, _ab.Team.heroMgr[i].actorRef.id, _ab.Team))
            {
                return EWCGABActionRes.FAIL;
            }
        }
        // When every soldier and hero is placed, the result is DONE_SUC.
        return EWCGABActionRes.DONE_SUC;
    }

     /// <summary>
     /// 从配置中初始化
     /// </summary>
     /// <param name="_infoStr"></param>
     /// <returns></returns>
    public static WCGABActionDeploySoldierAttacked read(string _infoStr)
    {
        WCGABActionDeploySoldierAttacked res = new WCGABActionDeploySoldierAttacked();
        try
        {
            string[] infoArr = _infoStr.Split(':');
            // Only the first field is read; anything after the first colon is ignored.
            res._m_enoughCount = Int32.Parse(infoArr[0]);
        }
        catch (Exception ex)
        {
            Debug.LogError("条件配置错误 - DEPLOY_SOLDIER_ATTACKED example: enoughCount Error Str: " + _infoStr);
            throw;
        }
        return res;
    }
    #endregion
}
