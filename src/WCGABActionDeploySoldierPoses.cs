/*
 * Sends the team's NORMAL soldiers to one random configured position: either all of them, or a
 * random share of each card's count. The config is "flag:minPercent:maxPercent:x1:z1:...". Each
 * call first rebuilds the soldier list through calcSoldierInfo from the team's current actor
 * counts. It then calls PutActor once per card, stopping at the first failure.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/**
  *<summary> 派遣士兵到指定的点 </sumary>
  */
public class WCGABActionDeploySoldierPoses : _AWCGBasicABAction
{
    #region ******************** 成员变量 ***************************
    /// <summary>
    /// Pairs a card with the number of its actors the team currently has, as counted by
    /// calcSoldierInfo.
    /// </summary>
    struct SoldierCount
    {
        public WCGActorCardMgr.CardProduce cardProduce;
        public int count;
    }
    private bool _m_bRandomNum;
    /// <summary>
    /// The percentages are in units of 1/10000, because dealAction divides by 10000; 5000 means
    /// half.
    /// </summary>
    private int _m_minPercent;
    private int _m_maxPercent;
    private List<DLMapPos> _m_poses = new List<DLMapPos>();
    /// <summary>
    /// Kept between calls and cleared at the start of each calcSoldierInfo.
    /// </summary>
    private List<SoldierCount> _m_soldierInfos = new List<SoldierCount>();
    #endregion
    #region *********************公开方法*********************
    public override EWCGABActionType actionType
    {
        get { return EWCGABActionType.DEPLOY_SOLDIER_POSES; }
    }

    public override EWCGABActionRes dealAction(WCGAutoBattle _ab)
    {
        calcSoldierInfo(_ab.Team);
        // Rejecting min > max also keeps the Random.Range span below at least 1.
        if (_m_poses.Count <= 0 || _m_minPercent > _m_maxPercent || _m_soldierInfos.Count <= 0)
        {
            return EWCGABActionRes.FAIL;
        }
        DLMapPos pos = _m_poses[UnityEngine.Random.Range(0, _m_poses.Count)];
        for (int i = 0; i < _m_soldierInfos.Count; ++i)
        {
            int c = _m_soldierInfos[i].count;
            if(_m_bRandomNum)
            {
                // The +1 makes the maximum reachable, because int Random.Range excludes its upper
                // bound. For example, with min 3000, max 5000, count 7 and a roll of 5000, the
                // rate is 0.5, giving 3.5, and Mathf.RoundToInt makes that 4.
                int percent = _m_minPercent + UnityEngine.Random.Range(0, _m_maxPercent - _m_minPercent + 1);
                float rate = percent / (float)10000;
                c = Mathf.RoundToInt(_m_soldierInfos[i].count * rate);
            }
            // Small counts can round down to zero; those cards are skipped instead of failing.
            if (c <= 0)
            {
                continue;
            }
            if (!WCGSingleton<WCGBattleInteract>.instance.PutActor(pos, _m_soldierInfos[i].cardProduce.ActorData, _m_soldierInfos[i].cardProduce.ActorLevel, _ab.Team, c))
            {
                return EWCGABActionRes.FAIL;
            }
        }

        return EWCGABActionRes.DONE_SUC;
    }

    private void calcSoldierInfo(WCGBattleTeam _team)
    {
        _m_soldierInfos.Clear();
        for (int j = 0; j < _team.CardMgr.Count; ++j)
        {
            if (_team.CardMgr[j].ActorData.actor_type != EWCGActorType.NORMAL)
            {
                continue;
            }
            // The count comes from the actor manager by level, not from RealHaveCount as in the
            // other soldier actions.
            int actorCount = _team.ActorMgr.GetActorCount(_team.CardMgr[j].ActorLevel);
            if (actorCount <= 0)
            {
                continue;
            }
            _m_soldierInfos.Add(new SoldierCount()
            {
                cardProduce = _team.CardMgr[j],
                count = actorCount
            });
        }
    }
    /// <summary>
    /// 从配置中初始化
    /// </summary>
    /// <param name="_infoStr"></param>
    /// <returns></returns>
    public static WCGABActionDeploySoldierPoses read(string _infoStr)
    {
        WCGABActionDeploySoldierPoses res = new WCGABActionDeploySoldierPoses();
        try
        {
            string[] infoArr = _infoStr.Split(':');
            if (infoArr[0].Equals("true", StringComparison.OrdinalIgnoreCase))
            {
                res._m_bRandomNum = true;
            }
            else
            {
                res._m_bRandomNum = false;
            }
            res._m_minPercent = Int32.Parse(infoArr[1]);
            res._m_maxPercent = Int32.Parse(infoArr[2]);
            // Coordinate pairs start at index 3, and a trailing unpaired value is dropped, as in
            // the hero positions action.
            for (int j = 3; j < infoArr.Length - 1; j += 2)
            {
                res._m_poses.Add(new DLMapPos(Int32.Parse(infoArr[j]), Int32.Parse(infoArr[j + 1])));
            }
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
