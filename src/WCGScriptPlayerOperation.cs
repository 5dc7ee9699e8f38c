/*
 * Validates a player's building placement and, when every check passes, asks the battle
 * interaction singleton to create the building, with one class per kind: an actor's production
 * building, a plain building and a hero's building. Each class exposes the ref, level, model and
 * height used to show the building being placed. ConfirmBuilding returns true only after creation
 * has been requested and the battle bar's selection cleared, and shows a translated notice on most
 * refusals. The actor and hero variants display the condition building but charge the premise
 * building's produce_cost and test the map against the premise ref.
 */
using UnityEngine;

public class WCGCreateActorBuildingDataObj : _AWCGCreateBuildingDataObj
{
    private WCGActorLevel _m_sActorLevel;
    private WCGActorRefObj _m_sConditionRef;
    private WCGActorLevel _m_sConditionLevel;
    private WCGActorRefObj _m_sPremiseRef;
    private WCGActorLevel _m_sPremiseLevel;

    public WCGCreateActorBuildingDataObj(WCGActorLevel _actorLvl)
    {
        _m_sActorLevel = _actorLvl;
        // Resolves a chain: the actor level's condition_actor gives the condition building, whose
        // premise_building gives the premise; each lookup runs only when the previous one found
        // something, so a gap leaves the later fields null.
        _m_sConditionRef = WCGSingleton<WCGRefCoreMgr>.instance.actorMap.getRef(_m_sActorLevel.condition_actor.Id);
        if (_m_sConditionRef != null)
        {
            _m_sConditionLevel = _m_sConditionRef.GetLevelInfo(_m_sActorLevel.condition_actor.level);
        }
        if (_m_sConditionLevel != null)
        {
            _m_sPremiseRef = WCGSingleton<WCGRefCoreMgr>.instance.actorMap.getRef(_m_sConditionLevel.premise_building.Id);
        }
        if (_m_sPremiseRef != null)
        {
            _m_sPremiseLevel = _m_sPremiseRef.GetLevelInfo(_m_sConditionLevel.premise_building.level);
        }
    }

    public override int height
    {
        get
        {
            // The displayed building is the condition building, while the cost and map checks in
            // ConfirmBuilding use the premise.
            return _m_sConditionRef.operation_pos_y;
        }
    }
    public override WCGModelIndex modelIndex
    {
        get
        {
            return _m_sConditionLevel.model;
        }
    }

    public override WCGActorRefObj buildingRef
    {
        get
        {
            return _m_sConditionRef;
        }
    }

    public override WCGActorLevel buildingLevel
    {
        get
        {
            return _m_sConditionLevel;
        }
    }

    public override bool ConfirmBuilding(DLMapPos _createVec, WCGBattleTeam _team)
    {
        // A missing premise ends the chain, so the placement is refused without any notice to the
        // player.
        if (_m_sPremiseLevel == null)
        {
            return false;
        }
        // Refused when the team already has either the premise or the condition building, so this
        // path never adds a second one.
        if (_team.ActorMgr.GetActorCount(_m_sPremiseLevel) > 0 || _team.ActorMgr.GetActorCount(_m_sConditionLevel) > 0)//检测前置建筑和生产建筑能力都为空
        {
            _AWCGGStageBattle.instance.noticeTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*BUILDINGREPEATEDLY!"));
            return false;
        }
        if (!_team.ResourceMgr.OperationEnough(_m_sPremiseLevel.produce_cost))
        {
            // The notice names the resource type that the team is short of for the premise cost.
            _AWCGGStageBattle.instance.noticeResNotEnough(_team.ResourceMgr.notEnoughResouceType(_m_sPremiseLevel.produce_cost));
            return false;
        }
        //检测地图合法性
        if (!_team.BattleMgr.Map.Buildable(_createVec, _m_sPremiseRef) || !_AWCGGStageBattle.instance.BattleMgr.Map.BuildingInGroupArea(_createVec, _team.GroupObj.id, _m_sPremiseRef))
        {
            _AWCGGStageBattle.instance.noticeTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*CANNOTBELOCATED"));
            return false;
        }
        // Creation receives the original actor level together with the premise ref and level.
        WCGSingleton<WCGBattleInteract>.instance.CreateActorBuilding(_createVec, _m_sActorLevel, _m_sPremiseRef, _m_sPremiseLevel, _team);
        WCGGGUIWndBattleBar.instance.setSelectBuilding((WCGGGUIWndBattleGridBuildingItem)null);
        return true;
    }
}

public class WCGCreateBuildingDataObj : _AWCGCreateBuildingDataObj
{
    private WCGActorRefObj _m_sBuildingRef;
    private WCGActorLevel _m_sBuildingLevel;
    public WCGCreateBuildingDataObj(WCGActorLevel _buildingLvl)
    {
        _m_sBuildingLevel = _buildingLvl;
        // The ref is looked up by the level's id, so the getters below need that id to be
        // registered in actorMap.
        _m_sBuildingRef = WCGSingleton<WCGRefCoreMgr>.instance.actorMap.getRef(_m_sBuildingLevel.id);
    }

    public override int height
    {
        get
        {
            return _m_sBuildingRef.operation_pos_y;
        }
    }
    public override WCGModelIndex modelIndex
    {
        get
        {
            return _m_sBuildingLevel.model;
        }
    }
    public override WCGActorRefObj buildingRef
    {
        get
        {
            return _m_sBuildingRef;
        }
    }

    public override WCGActorLevel buildingLevel
    {
        get
        {
            return _m_sBuildingLevel;
        }
    }
    public override bool ConfirmBuilding(DLMapPos _createVec, WCGBattleTeam _team)
    {
        // Only resources and map position are checked here; there is no duplicate-building check
        // as in the other two classes.
        if (!_team.ResourceMgr.OperationEnough(_m_sBuildingLevel.produce_cost))
        {
            _AWCGGStageBattle.instance.noticeResNotEnough(_team.ResourceMgr.notEnoughResouceType(_m_sBuildingLevel.produce_cost));
            return false;
        }
        //检测地图合法性
        if (!_team.BattleMgr.Map.Buildable(_createVec, buildingRef) || !_AWCGGStageBattle.instance.BattleMgr.Map.BuildingInGroupArea(_createVec, _team.GroupObj.id, buildingRef))
        {
            _AWCGGStageBattle.instance.noticeTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*CANNOTBELOCATED"));
            return false;
        }

        WCGSingleton<WCGBattleInteract>.instance.CreateBuilding(_createVec, _m_sBuildingRef, _m_sBuildingLevel, _team);
        WCGGGUIWndBattleBar.instance.setSelectBuilding((WCGGGUIWndBattleGridBuildingItem)null);
        return true;
    }
}

public class WCGCreateHeroBuildingDataObj : _AWCGCreateBuildingDataObj
{
    private WCGActorHeroMgr.WCGActorHeroInfo _m_sHeroInfo;
    private WCGActorRefObj _m_sConditionRef;
    private WCGActorLevel _m_sConditionLevel;
    private WCGActorRefObj _m_sPremiseRef;
    private WCGActorLevel _m_sPremiseLevel;

    public WCGCreateHeroBuildingDataObj(WCGActorHeroMgr.WCGActorHeroInfo _heroInfo)
    {
        _m_sHeroInfo = _heroInfo;
        // All four refs and levels come ready on the hero info instead of being looked up as in
        // the actor variant.
        _m_sConditionRef = _m_sHeroInfo.conditionBuildingRef;
        _m_sConditionLevel = _m_sHeroInfo.conditionBuildingLevel;
        _m_sPremiseRef = _m_sHeroInfo.conditionPrimeBuildingRef;
        _m_sPremiseLevel = _m_sHeroInfo.conditionPrimeBuildingLevel;
    }

    public override int height
    {
        get
        {
            return _m_sConditionRef.operation_pos_y;
        }
    }
    public override WCGModelIndex modelIndex
    {
        get
        {
            return _m_sConditionLevel.model;
        }
    }

    public override WCGActorRefObj buildingRef
    {
        get
        {
            return _m_sConditionRef;
        }
    }

    public override WCGActorLevel buildingLevel
    {
        get
        {
            return _m_sConditionLevel;
        }
    }
    public override bool ConfirmBuilding(DLMapPos _createVec, WCGBattleTeam _team)
    {
        // A pending operation on the hero blocks placement before any other check runs.
        if (_m_sHeroInfo.isTempOpIng)
        {
            _AWCGGStageBattle.instance.noticeTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*OPERATIONINPROGRESS"));
            return false;
        }
        if (_team.ActorMgr.GetActorCount(_m_sPremiseLevel) > 0 || _team.ActorMgr.GetActorCount(_m_sConditionLevel) > 0)//检测前置建筑和生产建筑能力都为空
        {
            _AWCGGStageBattle.instance.noticeTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*BUILDINGREPEATEDLY!"));
            return false;
        }
        // After the duplicate check, the team must also pass CanUnlockHero before cost and map are
        // tested.
        if (!_team.CanUnlockHero())
        {
            _AWCGGStageBattle.instance.noticeTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*UPGRADEMAINCITY!"));
            return false;
        }
        if (!_team.ResourceMgr.OperationEnough(_m_sPremiseLevel.produce_cost))
        {
            _AWCGGStageBattle.instance.noticeResNotEnough(_team.ResourceMgr.notEnoughResouceType(_m_sPremiseLevel.produce_cost));
            return false;
        }
        //检测地图合法性
        if (!_team.BattleMgr.Map.Buildable(_createVec, _m_sPremiseRef) || !_AWCGGStageBattle.instance.BattleMgr.Map.BuildingInGroupArea(_createVec, _team.GroupObj.id, _m_sPremiseRef))
        {
            _AWCGGStageBattle.instance.noticeTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*CANNOTBELOCATED"));
            return false;
        }



        WCGSingleton<WCGBattleInteract>.instance.CreateHeroBuilding(_createVec, _m_sHeroInfo, _m_sPremiseRef, _m_sPremiseLevel, _team);
        // Clears the hero selection rather than the building selection cleared by the other two
        // classes.
        WCGGGUIWndBattleBar.instance.setSelectHero((WCGGGUIWndBattleGridHeroItem)null);
        return true;
    }
}
