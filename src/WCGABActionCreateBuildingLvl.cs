/*
 * Builds one randomly chosen building of a configured actor type that the team does not have yet.
 * read parses "actorType:recommendCondition". dealAction borrows a pooled list from a singleton
 * cache and fills it with candidates: heroes when the type is HERO, card produces otherwise. It
 * then picks one candidate at random and asks WCGBattleInteract to build it around the city. The
 * list goes back to the cache in a finally block. The result is DONE_SUC when a build was issued,
 * or when a non-building card was skipped because it has condition actors. It is FAIL when there
 * is no candidate.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/**
  *<summary> 创建指定等级的建筑 </sumary>
  */
public class WCGABActionCreateBuildingLvl : _AWCGBasicABAction
{
    #region ************************成员变量 ***********************
    /// <summary>
    /// Chooses the hero or card branch in dealAction; in the card branch it must also equal each
    /// card's actor_type.
    /// </summary>
    private EWCGActorType _m_actorType;
    /// <summary>
    /// Compared for equality with each card's recommend_condition; the hero search does not use it.
    /// </summary>
    private int _m_recommendCondition;
    #endregion
    #region *********************公开方法*********************
    public override EWCGABActionType actionType
    {
        get { return EWCGABActionType.CREATE_BUILDING_LVL; }
    }

    public override EWCGABActionRes dealAction(WCGAutoBattle _ab)
    {
        if (_m_actorType == EWCGActorType.HERO)
        {
            //英雄建筑
            List<WCGActorHeroMgr.WCGActorHeroInfo> m_tmpHeroInfoList = WCGSingleton<WCGHeroInfoListCache>.instance.popItem();
            // The finally block hands the borrowed list back to the cache even if the search or
            // build throws.
            try
            {
                findNotBuildedHero(_ab, m_tmpHeroInfoList);
                return this.buildHeroBuilding(_ab, m_tmpHeroInfoList);
            }
            finally
            {
                WCGSingleton<WCGHeroInfoListCache>.instance.pushBackCacheItem(m_tmpHeroInfoList);
            }
            
        }
        else
        {
            List<WCGActorCardMgr.CardProduce> m_tmpCardProduceList = WCGSingleton<WCGCardProduceCache>.instance.popItem();
            try
            {
                findNotBuildedCard(_ab, m_tmpCardProduceList);
                return this.buildCardBuilding(_ab, m_tmpCardProduceList);
            }
            finally
            {
                WCGSingleton<WCGCardProduceCache>.instance.pushBackCacheItem(m_tmpCardProduceList);
            }
        }
    }
     /// <summary>
     /// 从配置中初始化
     /// </summary>
     /// <param name="_infoStr"></param>
     /// <returns></returns>
    public static WCGABActionCreateBuildingLvl read(string _infoStr)
    {
        WCGABActionCreateBuildingLvl res = new WCGABActionCreateBuildingLvl();
        try
        {
            string[] infoArr = _infoStr.Split(':');
            // Unlike CreateBuilding's read, the enum name here is matched case-sensitively, so a
            // name in the wrong case throws, is logged and is rethrown.
            res._m_actorType = (EWCGActorType)Enum.Parse(typeof(EWCGActorType), infoArr[0]);
            res._m_recommendCondition = Int32.Parse(infoArr[1]);
        }
        catch (Exception ex)
        {
            Debug.LogError("条件配置错误 - CREATE_BUILDING example: actorType:recommendCondition Error Str: " + _infoStr);
            throw;
        }
        return res;
    }
    #endregion
    #region ******************** 私有方法 *****************
    private void findNotBuildedHero(WCGAutoBattle _ab, List<WCGActorHeroMgr.WCGActorHeroInfo> _m_tmpHeroInfoList)
    {
        // The list comes from a shared cache, so it is emptied before candidates are added.
        _m_tmpHeroInfoList.Clear();
        for (int i = 0; i < _ab.Team.heroMgr.Count; ++i)
        {
            WCGActorHeroMgr.WCGActorHeroInfo heroInfo = _ab.Team.heroMgr[i];
            // A hero is a candidate only when both condition and premise are null and the team can
            // afford its prime building level's produce_cost.
            if (heroInfo == null || heroInfo.condition != null)
            {
                continue;
            }
            if (heroInfo.premise != null) 
            {
                continue;
            }
            if (!_ab.Team.ResourceMgr.OperationEnough(heroInfo.conditionPrimeBuildingLevel.produce_cost))
            {
                continue;
            }
            _m_tmpHeroInfoList.Add(heroInfo);
        }
    }
    private EWCGABActionRes buildHeroBuilding(WCGAutoBattle _ab, List<WCGActorHeroMgr.WCGActorHeroInfo> _m_tmpHeroInfoList)
    {
        if (_m_tmpHeroInfoList.Count > 0)
        {
            // Random.Range with int arguments excludes the upper bound, so with 3 candidates the
            // index is 0, 1 or 2.
            int index = UnityEngine.Random.Range(0, _m_tmpHeroInfoList.Count);
            WCGActorHeroMgr.WCGActorHeroInfo heroInfo = _m_tmpHeroInfoList[index];
            WCGSingleton<WCGBattleInteract>.instance.CreateHeroBuilding(getBuildAbleDLMapPosAroundCity(_ab.Team, heroInfo.conditionPrimeBuildingRef),
                heroInfo, heroInfo.conditionPrimeBuildingRef, heroInfo.conditionPrimeBuildingLevel, _ab.Team);
            return EWCGABActionRes.DONE_SUC;
        }
        return EWCGABActionRes.FAIL;
    }

    private void findNotBuildedCard(WCGAutoBattle _ab, List<WCGActorCardMgr.CardProduce> _m_tmpCardProduceList)
    {
        _m_tmpCardProduceList.Clear();
        for (int i = 0; i < _ab.Team.CardMgr.Count; ++i)
        {
            WCGActorRefObj actorData = _ab.Team.CardMgr[i].ActorData;
            // A card qualifies when its actor type and recommend condition match the config and
            // the team has no actor at either its ActorLevel or its conditionPrimeBuildingLevel.
            if (actorData.actor_type == _m_actorType 
                && actorData.recommend_condition == _m_recommendCondition
                && _ab.Team.ActorMgr.GetActorCount(_ab.Team.CardMgr[i].ActorLevel) <= 0
                && _ab.Team.ActorMgr.GetActorCount(_ab.Team.CardMgr[i].conditionPrimeBuildingLevel) <= 0
                )
            {
                _m_tmpCardProduceList.Add(_ab.Team.CardMgr[i]);
            }
        }
    }
     
    private EWCGABActionRes buildCardBuilding(WCGAutoBattle _ab, List<WCGActorCardMgr.CardProduce> _m_tmpCardProduceList)
    {
        if (_m_tmpCardProduceList.Count > 0)
        {
            int index = UnityEngine.Random.Range(0, _m_tmpCardProduceList.Count);
            WCGActorCardMgr.CardProduce cardProduce = _m_tmpCardProduceList[index];

            // For any type other than BUILDING, a chosen card that has a ConditionActor or a
            // ConditionPrimeActor is reported as DONE_SUC and nothing is built.
            if (_m_actorType != EWCGActorType.BUILDING)
            {
                if (cardProduce.ConditionActor != null
                    || cardProduce.ConditionPrimeActor != null
                    )
                {
                    return EWCGABActionRes.DONE_SUC;
                }
            }
            // Only NORMAL and BUILDING create anything; NONE, HERO and any other value give FAIL.
            // dealAction sends HERO down the hero branch, so that case is not reached from there.
            switch (_m_actorType)
            {
                case EWCGActorType.NONE:
                    return EWCGABActionRes.FAIL;
                case EWCGActorType.NORMAL:
                    // A NORMAL card gets an actor building, placed by its prime building reference
                    // and level.
                    WCGSingleton<WCGBattleInteract>.instance.CreateActorBuilding(getBuildAbleDLMapPosAroundCity(_ab.Team, cardProduce.conditionPrimeBuildingRef),
                        cardProduce.ActorLevel, cardProduce.conditionPrimeBuildingRef, cardProduce.conditionPrimeBuildingLevel, _ab.Team);
                    return EWCGABActionRes.DONE_SUC;
                case EWCGActorType.BUILDING:
                    WCGSingleton<WCGBattleInteract>.instance.CreateBuilding(getBuildAbleDLMapPosAroundCity(_ab.Team, cardProduce.ActorData),
                        cardProduce.ActorData, cardProduce.ActorLevel, _ab.Team);
                    return EWCGABActionRes.DONE_SUC;
                case EWCGActorType.HERO:
                    return EWCGABActionRes.FAIL;
                default:
                    return EWCGABActionRes.FAIL;
            }
        }
        return EWCGABActionRes.FAIL;
    }
    #endregion
}
