/*
 * Sends every NORMAL and HERO card's available units to the position GetFarthestMapPos returns,
 * and then optionally every hero in the hero manager. An empty or null config turns hero sending
 * on; otherwise the text goes through bool.Parse.
 */
using System;
using UnityEngine;

/**
  *<summary> 派遣士兵到最远的点 </sumary>
  */
public class WCGABActionDeploySoldierFarthest : _AWCGBasicABAction
{
    #region ******************** 成员变量 ***************************
    /// <summary>
    /// Set to true by read when the config is empty or null; "false" keeps the hero manager's
    /// heroes back.
    /// </summary>
    private bool m_isHeroOut = false;
    #endregion
    #region *********************公开方法*********************
    public override EWCGABActionType actionType
    {
        get { return EWCGABActionType.DEPLOY_SOLDIER_FARTHEST; }
    }

    public override EWCGABActionRes dealAction(WCGAutoBattle _ab)
    {
        DLMapPos pos = GetFarthestMapPos(_ab.Team);
        if (pos == null)
        {
            return EWCGABActionRes.FAIL;
        }
        for (int i = 0; i < _ab.Team.CardMgr.Count; ++i)
        {
            // HERO-type cards are deployed here through PutActor with their RealHaveCount,
            // separately from the hero manager's heroes handled below.
            if(_ab.Team.CardMgr[i].ActorData.actor_type == EWCGActorType.NORMAL ||
                _ab.Team.CardMgr[i].ActorData.actor_type == EWCGActorType.HERO)
            {
                if (!WCGSingleton<WCGBattleInteract>.instance.PutActor(pos, _ab.Team.CardMgr[i].ActorData, 
                    _ab.Team.CardMgr[i].ActorLevel, _ab.Team, _ab.Team.CardMgr[i].RealHaveCount))
                {
                    return EWCGABActionRes.FAIL;
                }
            }
        }
        // This check runs even when heroes are not being sent, so a team with no heroes gets FAIL
        // after its soldiers are already placed.
        if (_ab.Team.heroMgr.Count <= 0)
        {
            return EWCGABActionRes.FAIL;
        }
        if (m_isHeroOut)
        {
            //每种派出一个
            for (int i = 0; i < _ab.Team.heroMgr.Count; ++i)
            {
                if (!WCGSingleton<WCGBattleInteract>.instance.PutHero(pos, _ab.Team.heroMgr[i].actorRef.id, _ab.Team))
                {
                    return EWCGABActionRes.FAIL;
                }
            }
            return EWCGABActionRes.DONE_SUC;
        }
        
        return EWCGABActionRes.DONE_SUC;
    }
    /// <summary>
    /// 从配置中初始化
    /// </summary>
    /// <param name="_infoStr"></param>
    /// <returns></returns>
    public static WCGABActionDeploySoldierFarthest read(string _infoStr)
    {
        WCGABActionDeploySoldierFarthest res = new WCGABActionDeploySoldierFarthest();
        try
        {
            // Empty or null means true. bool.Parse otherwise accepts only "true" or "false",
            // ignoring case and surrounding whitespace; other text throws, and the exception is
            // logged and rethrown.
            if(string.IsNullOrEmpty(_infoStr))
            {
                res.m_isHeroOut = true;
                return res;
            }
            res.m_isHeroOut = bool.Parse(_infoStr);
        }
        catch (Exception ex)
        {
            Debug.LogError("条件配置错误 - DEPLOY_SOLDIER example: true_or_false:min_percent:max_percent Error Str: " + _infoStr);
            throw;
        }
        return res;
    }
    #endregion
}
