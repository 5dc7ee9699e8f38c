/*
 * Builds one building for the auto-battle team from a colon-separated config line. read parses the
 * building type, the actor id, the map X/Z and the search distance, skipping field 2. dealAction
 * dispatches on the building type to one of three creators. Each creator first asks getCardProduce
 * whether a build is still needed, then asks the WCGBattleInteract singleton to create the
 * building at the position getDlMapPos finds near the configured point. The result is FAIL when
 * the team has no produce for the actor or the type is unhandled, DONE_SUC when the condition
 * building level already exists, and DEAL_SUC otherwise.
 */
using System;
using UnityEngine;

/**
  *<summary> 创建建筑 </sumary>
  */
public class WCGABActionCreateBuilding : _AWCGBasicABAction
{
    #region ************************成员变量 ***********************
    /// <summary>
    /// Actor id used to look up the team's card produce and, for hero buildings, the hero info
    /// passed to CreateHeroBuilding.
    /// </summary>
    private long _m_actorId;
    private int _m_mapPosX;
    private int _m_mapPosZ;
    private EWCGBuildingType _m_buildingType;
    /// <summary>
    /// Range handed to the map's BuildAble search around the configured point; read replaces zero
    /// or negative values with 30.
    /// </summary>
    private int _m_maxSearchDistance;
    #endregion
    #region *********************公开方法*********************
    public override EWCGABActionType actionType
    {
        get { return EWCGABActionType.CREATE_BUILDING; }
    }

    public override EWCGABActionRes dealAction(WCGAutoBattle _ab)
    {
        // Any building type other than the three handled gives FAIL without touching the team.
        switch (_m_buildingType)
        {
            case EWCGBuildingType.NormalBuilding:
                return createNormalBuilding(_ab.Team);
            case EWCGBuildingType.SoldierBuilding:
                return createSoldierBuilding(_ab.Team);
            case EWCGBuildingType.HeroBuilding:
                return createHeroBuilding(_ab.Team);
            default:
                return EWCGABActionRes.FAIL;
        }
    }
     /// <summary>
     /// 从配置中初始化
     /// </summary>
     /// <param name="_infoStr"></param>
     /// <returns></returns>
    public static WCGABActionCreateBuilding read(string _infoStr)
    {
        WCGABActionCreateBuilding res = new WCGABActionCreateBuilding();
        try
        {
            string[] infoArr = _infoStr.Split(':');
            // The type name is matched case-insensitively, and field 2 (act_lvl in the logged
            // example) is never read. For example, "NormalBuilding:1001:1:10:20:0" gives actor
            // 1001, position (10,20) and search distance 30.
            res._m_buildingType = (EWCGBuildingType)Enum.Parse(typeof(EWCGBuildingType), infoArr[0], true);
            res._m_actorId = Int64.Parse(infoArr[1]);
            res._m_mapPosX = Int32.Parse(infoArr[3]);
            res._m_mapPosZ = Int32.Parse(infoArr[4]);
            res._m_maxSearchDistance = Int32.Parse(infoArr[5]);
            if (res._m_maxSearchDistance <= 0)
            {
                res._m_maxSearchDistance = 30;
            }
        }
        catch (Exception ex)
        {
            // The expected format and the raw string are logged, then the original exception is
            // rethrown, so a bad or short line still fails at the caller.
            Debug.LogError("条件配置错误 - CREATE_BUILDING example: building_type:act_id:act_lvl:map_x:map_z:max_search_distance Error Str: " + _infoStr);
            throw;
        }
        return res;
    }
    #endregion
    #region *********************私有方法************************
    private EWCGABActionRes createNormalBuilding(WCGBattleTeam _team)
    {
        WCGActorCardMgr.CardProduce cardProduce;
        EWCGABActionRes temp_res = getCardProduce(_team, out cardProduce);
        // INVALID from getCardProduce means "build now". FAIL, DONE_SUC and DEAL_SUC are passed
        // straight back and nothing is created.
        if (temp_res != EWCGABActionRes.INVALID)
        {
            return temp_res;
        }
        // Normal buildings use the actor's own data as the position reference; the soldier and
        // hero variants below use the prime building reference instead.
        WCGSingleton<WCGBattleInteract>.instance.CreateBuilding(this.getDlMapPos(_team, cardProduce.ActorData), cardProduce.ActorData, cardProduce.ActorLevel, _team);
        return EWCGABActionRes.DEAL_SUC;
    }
    private EWCGABActionRes createSoldierBuilding(WCGBattleTeam _team)
    {
        WCGActorCardMgr.CardProduce cardProduce;
        EWCGABActionRes temp_res = getCardProduce(_team, out cardProduce);
        if (temp_res != EWCGABActionRes.INVALID)
        {
            return temp_res;
        }
        WCGSingleton<WCGBattleInteract>.instance.CreateActorBuilding(this.getDlMapPos(_team, cardProduce.conditionPrimeBuildingRef), cardProduce.ActorLevel, cardProduce.conditionPrimeBuildingRef, cardProduce.conditionPrimeBuildingLevel, _team);
        return EWCGABActionRes.DEAL_SUC;
    }
    private EWCGABActionRes createHeroBuilding(WCGBattleTeam _team)
    {
        WCGActorCardMgr.CardProduce cardProduce;
        EWCGABActionRes temp_res = getCardProduce(_team, out cardProduce);
        if (temp_res != EWCGABActionRes.INVALID)
        {
            return temp_res;
        }
        // Hero info comes from the team's hero manager by the configured actor id, not from the
        // card produce.
        WCGSingleton<WCGBattleInteract>.instance.CreateHeroBuilding(this.getDlMapPos(_team, cardProduce.conditionPrimeBuildingRef), _team.heroMgr.getActorHeroInfo(_m_actorId), cardProduce.conditionPrimeBuildingRef, cardProduce.conditionPrimeBuildingLevel, _team);
        return EWCGABActionRes.DEAL_SUC;
    }
    /// <summary>
    /// 获取一个需要创建的生产信息
    /// </summary>
    /// <param name="_team"></param>
    /// <param name="_produce">返回的生产信息</param>
    /// <returns></returns>
    private EWCGABActionRes getCardProduce(WCGBattleTeam _team, out WCGActorCardMgr.CardProduce _produce)
    {
        // The checks run in order. A null produce gives FAIL. An existing actor at
        // conditionBuildingLevel gives DONE_SUC. An existing actor at conditionPrimeBuildingLevel
        // gives DEAL_SUC. Only when neither exists is INVALID returned, so if both exist the
        // result is DONE_SUC.
        _produce = _team.CardMgr.GetProduce(_m_actorId);
        if (_produce == null)
        {
            return EWCGABActionRes.FAIL;
        }
        if (_team.ActorMgr.GetActorCount(_produce.conditionBuildingLevel) > 0)
        {
            return EWCGABActionRes.DONE_SUC;
        }
        if (_team.ActorMgr.GetActorCount(_produce.conditionPrimeBuildingLevel) > 0)
        {
            return EWCGABActionRes.DEAL_SUC;
        }
        return EWCGABActionRes.INVALID;
    }
    /// <summary>
    /// 获取一个可以建造的 dl点坐标
    /// </summary>
    /// <param name="_team"></param>
    /// <param name="_refObj"></param>
    /// <returns></returns>
    private DLMapPos getDlMapPos(WCGBattleTeam _team, WCGActorRefObj _refObj)
    {
        // Starts from the configured point. BuildAble receives the team's group id and the search
        // distance, and writes the position it settles on back into pos through the out argument.
        DLMapPos pos = new DLMapPos(_m_mapPosX, _m_mapPosZ);
        _team.BattleMgr.Map.BuildAble(pos, _team.GroupObj.id, _refObj, _m_maxSearchDistance, out pos);
        return pos;
    }
    #endregion
}
