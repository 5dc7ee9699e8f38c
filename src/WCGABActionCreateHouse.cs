/*
 * Builds a configured number of houses for the team. dealAction collects the team's card produces
 * whose actor is a BUILDING of unit type HOUSE into a pooled list. It picks one of them at random
 * and creates it _m_num times around the city. The list goes back to the cache in the finally
 * block on every path.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/**
  *<summary> 创建工事 </sumary>
  */
public class WCGABActionCreateHouse : _AWCGBasicABAction
{
    #region ************************成员变量 ***********************
    /// <summary>
    /// House count. Zero or a negative value creates nothing, but dealAction still returns DONE_SUC
    /// if a house card exists.
    /// </summary>
    private int _m_num;
    #endregion
    #region *********************公开方法*********************
    public override EWCGABActionType actionType
    {
        get { return EWCGABActionType.CREATE_HOUSE; }
    }

    public override EWCGABActionRes dealAction(WCGAutoBattle _ab)
    {
        List<WCGActorCardMgr.CardProduce> houseProduceList = WCGSingleton<WCGCardProduceCache>.instance.popItem();
        try
        {
            for (int j = 0; j < _ab.Team.CardMgr.Count; ++j)
            {
                WCGActorCardMgr.CardProduce cardProduce = _ab.Team.CardMgr[j];
                if (cardProduce.ActorData.actor_type == EWCGActorType.BUILDING
                    && cardProduce.ActorData.actor_unit_type == EWCGActorUnitType.HOUSE)
                {
                    houseProduceList.Add(cardProduce);
                }
            }
            // With no house card the result is FAIL and nothing is built; the finally block still
            // returns the list.
            if (houseProduceList.Count == 0)
            {
                return EWCGABActionRes.FAIL;
            }
            // The card is picked once, so every house built in one call is the same kind.
            WCGActorCardMgr.CardProduce cardProduceHouse = houseProduceList[UnityEngine.Random.Range(0, houseProduceList.Count)];

            for (int i = 0; i < _m_num; ++i) //每次生成一个
            {
                // The position is looked up again on each iteration, after the previous house has
                // been created.
                WCGSingleton<WCGBattleInteract>.instance.CreateBuilding(getBuildAbleDLMapPosAroundCity(_ab.Team, cardProduceHouse.ActorData),
                    cardProduceHouse.ActorData, cardProduceHouse.ActorLevel, _ab.Team);
            }

            return EWCGABActionRes.DONE_SUC;
        }
        finally
        {
            WCGSingleton<WCGCardProduceCache>.instance.pushBackCacheItem(houseProduceList);
        }
    }
    /// <summary>
    /// 从配置中初始化
    /// </summary>
    /// <param name="_infoStr"></param>
    /// <returns></returns>
    public static WCGABActionCreateHouse read(string _infoStr)
    {
        WCGABActionCreateHouse res = new WCGABActionCreateHouse();
        try
        {
             // The whole string is the count, with no splitting; for example "3" builds three
             // houses and "3:1" throws.
             res._m_num = Int32.Parse(_infoStr);
        }
        catch (Exception ex)
        {
            Debug.LogError("条件配置错误 - CREATE_HOUSE example: num Error Str: " + _infoStr);
            throw;
        }
        return res;
    }
    #endregion
}
