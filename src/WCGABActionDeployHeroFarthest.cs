/*
 * Sends heroes to the position GetFarthestMapPos returns for the team. The config is a single
 * flag. "true" in any case sends one random hero; any other text sends every hero in the hero
 * manager, in order. The result is FAIL when there are no heroes, when there is no position, or
 * when a PutHero call fails.
 */
using System;
using UnityEngine;

/**
  *<summary> 放置英雄到最远的点 </sumary>
  */
public class WCGABActionDeployHeroFarthest : _AWCGBasicABAction
{
    #region ************************成员变量 ***********************
    /// <summary>
    /// Set only by the exact text "true" ignoring case; values such as "1" or "yes" mean false.
    /// </summary>
    private bool _m_bRandom;//随机选择英雄
    #endregion
    #region *********************公开方法*********************
    public override EWCGABActionType actionType
    {
        get { return EWCGABActionType.DEPLOY_HERO_FARTHEST; }
    }

    public override EWCGABActionRes dealAction(WCGAutoBattle _ab)
    {
        if (_ab.Team.heroMgr.Count <= 0)
        {
            return EWCGABActionRes.FAIL;
        }
        DLMapPos pos = GetFarthestMapPos(_ab.Team);
        // A null position means there is no farthest point, so nothing is placed.
        if (pos == null)
        {
            return EWCGABActionRes.FAIL;
        }
        if (_m_bRandom)
        {
            int index = UnityEngine.Random.Range(0, _ab.Team.heroMgr.Count);
            if (WCGSingleton<WCGBattleInteract>.instance.PutHero(pos, _ab.Team.heroMgr[index].actorRef.id, _ab.Team))
            {
                return EWCGABActionRes.DONE_SUC;
            }
            else
            {
                return EWCGABActionRes.FAIL;
            }
        }
        //每种派出一个
        for (int i = 0; i < _ab.Team.heroMgr.Count; ++i)
        {
            // Stops at the first failure. Heroes already put are not taken back here, so FAIL can
            // follow a partial deployment.
            if (!WCGSingleton<WCGBattleInteract>.instance.PutHero(pos, _ab.Team.heroMgr[i].actorRef.id, _ab.Team))
            {
                return EWCGABActionRes.FAIL;
            }
        }
        return EWCGABActionRes.DONE_SUC;
    }
     /// <summary>
     /// 从配置中初始化
     /// </summary>
     /// <param name="_infoStr"></param>
     /// <returns></returns>
    public static WCGABActionDeployHeroFarthest read(string _infoStr)
    {
        WCGABActionDeployHeroFarthest res = new WCGABActionDeployHeroFarthest();
        try
        {
            // A null config string throws a NullReferenceException here, which is logged and
            // rethrown.
            if (_infoStr.Equals("true", StringComparison.OrdinalIgnoreCase))
            {
                res._m_bRandom = true;
            }
            else
            {
                res._m_bRandom = false;
            }
        }
        catch (Exception ex)
        {
            Debug.LogError("条件配置错误 - DEPLOY_HERO example: isRandom Error Str: " + _infoStr);
            throw;
        }
        return res;
    }
    #endregion
}
