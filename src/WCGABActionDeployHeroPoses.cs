/*
 * Sends heroes to one of several configured positions chosen at random. The config is
 * "flag:x1:z1:x2:z2...", where the first field picks random-hero mode ("true" in any case) or
 * all-heroes mode. The remaining fields are coordinate pairs. Deployment is the same as in the
 * farthest-point hero action, except the target comes from this list.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/**
  *<summary> 派遣英雄到指定的位置 </sumary>
  */
public class WCGABActionDeployHeroPoses : _AWCGBasicABAction
{
    #region ************************成员变量 ***********************
    private bool _m_bRandomHero;//随机选择英雄
    /// <summary>
    /// Filled only by read; if the list is empty, dealAction returns FAIL.
    /// </summary>
    private List<DLMapPos> _m_poses = new List<DLMapPos>();
    #endregion
    #region *********************公开方法*********************
    public override EWCGABActionType actionType
    {
        get { return EWCGABActionType.DEPLOY_HERO_POSES; }
    }

    public override EWCGABActionRes dealAction(WCGAutoBattle _ab)
    {
        if (_m_poses.Count <= 0 || _ab.Team.heroMgr.Count <= 0)
        {
            return EWCGABActionRes.FAIL;
        }
        // One target is picked per call, so in all-heroes mode every hero goes to the same point.
        int indexTarget = UnityEngine.Random.Range(0, _m_poses.Count);
        if (_m_bRandomHero)
        {
            int index = UnityEngine.Random.Range(0, _ab.Team.heroMgr.Count);
            if (WCGSingleton<WCGBattleInteract>.instance.PutHero(_m_poses[indexTarget], _ab.Team.heroMgr[index].actorRef.id, _ab.Team))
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
            // The first failed PutHero ends the call with FAIL, and heroes placed before it stay
            // where they are.
            if (!WCGSingleton<WCGBattleInteract>.instance.PutHero(_m_poses[indexTarget], _ab.Team.heroMgr[i].actorRef.id, _ab.Team))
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
    public static WCGABActionDeployHeroPoses read(string _infoStr)
    {
        WCGABActionDeployHeroPoses res = new WCGABActionDeployHeroPoses();
        try
        {
            string[] infoArr = _infoStr.Split(':');
            if (infoArr[0].Equals("true", StringComparison.OrdinalIgnoreCase))
            {
                res._m_bRandomHero = true;
            }
            else
            {
                res._m_bRandomHero = false;
            }
            // The loop bound is Length-1, so a trailing unpaired value is dropped. For example,
            // "false:1:2:3:4:5" yields (1,2) and (3,4), and the 5 is dropped.
            for (int j = 1; j < infoArr.Length - 1; j += 2)
            {
                res._m_poses.Add(new DLMapPos(Int32.Parse(infoArr[j]), Int32.Parse(infoArr[j + 1])));
            }
        }
        catch (Exception ex)
        {
            Debug.LogError("条件配置错误 - DEPLOY_HERO_POSES example: act_id:act_lvl:map_x:map_z:num Error Str: " + _infoStr);
            throw;
        }
        return res;
    }
    #endregion
}
