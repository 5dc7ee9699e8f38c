/*
 * Base type for auto-battle actions. Each subclass reports its actionType and performs one step in
 * dealAction, returning a result. The static readABAction turns a "TYPE:params" config string into
 * the matching subclass by calling that subclass's read with the parameter part. Protected helpers
 * give subclasses map positions: a random structure by priority, the building with the most
 * related buildings nearby, or a random buildable cell near the city.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public abstract class _AWCGBasicABAction
{
    public abstract EWCGABActionType actionType { get; }
    /// <summary>
    /// Search distance used by getBuildAbleDLMapPosAroundCity when the caller passes a negative
    /// value.
    /// </summary>
    private const int _m_defaultSearchDistance = 60;
    /// <summary>
    /// Exclusive upper bound of the random distance from the city, so distances run from 3 to 19.
    /// </summary>
    private const int _m_radiusMax = 20;

    public abstract EWCGABActionRes dealAction(WCGAutoBattle _ab);

    protected _AWCGBasicABAction() {}

    public static _AWCGBasicABAction readABAction(string _infoStr)
    {
        // Only the first colon splits the string, so "USE_TEAM_SKILL:7:10:20" gives type
        // "USE_TEAM_SKILL" and parameters "7:10:20". With no colon, or a colon at index 0, the
        // whole string is taken as the type name and the parameters are null.
        int indexEpt = _infoStr.IndexOf(':');

        string actionTypeStr = _infoStr;
        string parameterStr = null;
        if (indexEpt > 0)
        {
            actionTypeStr = _infoStr.Substring(0, indexEpt);
            parameterStr = _infoStr.Substring(indexEpt + 1);
        }
        // Matching is case-insensitive, and an unknown name makes Enum.Parse throw.
        EWCGABActionType actionType = (EWCGABActionType) Enum.Parse(typeof (EWCGABActionType), actionTypeStr, true);
        return readABAction(actionType, parameterStr);
    }

    public static _AWCGBasicABAction readABAction(EWCGABActionType _actionType, string _infoStr)
    {
        // NONE and any type without a case here return null.
        switch (_actionType)
        {
            case EWCGABActionType.NONE:
                return null;
            case EWCGABActionType.CREATE_BUILDING:
                return WCGABActionCreateBuilding.read(_infoStr);
            case EWCGABActionType.CREATE_BUILDING_LVL:
                return WCGABActionCreateBuildingLvl.read(_infoStr);
            case EWCGABActionType.CHANGE_PRODUCE_ACTOR:
                return WCGABActionChangeProduceActor.read(_infoStr);
            case EWCGABActionType.CHANGE_PRODUCE_ACTOR_LVL:
                return WCGABActionChangeProduceActorLvl.read(_infoStr);
            case EWCGABActionType.DEPLOY_SOLDIER:
                return WCGABActionDeploySoldier.read(_infoStr);
            case EWCGABActionType.DEPLOY_SOLDIER_FARTHEST:
                return WCGABActionDeploySoldierFarthest.read(_infoStr);
            case EWCGABActionType.DEPLOY_SOLDIER_ATTACKED:
                return WCGABActionDeploySoldierAttacked.read(_infoStr);
            case EWCGABActionType.DEPLOY_SOLDIER_POSES:
                return WCGABActionDeploySoldierPoses.read(_infoStr);
            case EWCGABActionType.DEPLOY_HERO:
                return WCGABActionDeployHero.read(_infoStr);
            case EWCGABActionType.DEPLOY_HERO_FARTHEST:
                return WCGABActionDeployHeroFarthest.read(_infoStr);
            case EWCGABActionType.DEPLOY_HERO_POSES:
                return WCGABActionDeployHeroPoses.read(_infoStr);
            case EWCGABActionType.EXEC_OPERATION:
                return WCGABActionExecOperation.read(_infoStr);
            case EWCGABActionType.EXEC_OPERATION_RND_CS:
                return WCGABActionExecOperationRndCS.read(_infoStr);
            case EWCGABActionType.EXEC_OPERATION_RND:
                return WCGABActionExecOperationRnd.read(_infoStr);
            case EWCGABActionType.USE_HERO_SKILL:
                return WCGABActionUseHeroSkill.read(_infoStr);
            case EWCGABActionType.RELIVE_HERO:
                return WCGABActionReliveHero.read(_infoStr);
            case EWCGABActionType.USE_HERO_SKILL_AVAILABLE:
                return WCGABActionUseHeroSkillAvailable.read(_infoStr);
            case EWCGABActionType.USE_TEAM_SKILL:
                return WCGABActionUseTeamSkill.read(_infoStr);
            case EWCGABActionType.CREATE_HOUSE:
                return WCGABActionCreateHouse.read(_infoStr);
            case EWCGABActionType.USE_TEAM_SKILL_EVENT_POS:
                return WCGABActionUseTeamSkillEventPos.read(_infoStr);
            case EWCGABActionType.USE_TEAM_SKILL_COUNT_MAX:
                return WCGABActionUseTeamSkillCountMax.read(_infoStr);
            case EWCGABActionType.PICK_UP_TEAM_SKILL:
                return WCGABActionPickUpTeamSkill.read(_infoStr);
            default:
                return null;
        }
    }

    /// <summary>
    /// Sorts the team's actors by unit type, then picks a position by priority.
    /// </summary>
    protected DLMapPos GetFarthestMapPos(WCGBattleTeam _team)
    {
        List<DLMapPos> S = new List<DLMapPos>();
        List<DLMapPos> B = new List<DLMapPos>();
        List<DLMapPos> C = new List<DLMapPos>();
        DLMapPos cityPos = null;
        DLMapPos temp = null;
        for (int i = 0; i < _team.ActorMgr.Count; i++)
        {
            if (_team.ActorMgr[i].ActorRef.actor_unit_type == EWCGActorUnitType.STRONGHOLD)
            {
                S.Add(_team.ActorMgr[i].CenterPos);
            }
            else if (_team.ActorMgr[i].ActorRef.actor_unit_type == EWCGActorUnitType.TOWER_BUILDING)
            {
                B.Add(_team.ActorMgr[i].CenterPos);
            }
            else if (_team.ActorMgr[i].ActorRef.actor_unit_type == EWCGActorUnitType.MAIN_BUILDING)
            {
                C.Add(_team.ActorMgr[i].CenterPos);
            }
            else if (_team.ActorMgr[i].ActorRef.actor_unit_type == EWCGActorUnitType.CITY)
            {
                // If there are several CITY actors, the last one found wins.
                cityPos = _team.ActorMgr[i].CenterPos;
            }
        }
        
        // A random stronghold is used only when there are at least two. Otherwise a random tower
        // is used when there are at least two, otherwise a random main building when there are at
        // least two, and otherwise the city. For example, 1 stronghold and 3 towers picks a random
        // tower, while 1 of each type picks the city, or null if there is no city.
        if (S.Count > 1)
        {
            temp = S[UnityEngine.Random.Range(0, S.Count)];
        }
        else if (S.Count <= 1 && B.Count > 1)
        {
            temp = B[UnityEngine.Random.Range(0, B.Count)];
        }
        else if (B.Count <= 1 && C.Count > 1)
        {
            temp = C[UnityEngine.Random.Range(0, C.Count)];
        }
        else
        {
            temp = cityPos;
        }

        return temp;
    }

    /// <summary>
    /// Returns the centre of the team's valid building with the most related valid buildings within
    /// a fixed square radius, or (0,0) when none has any.
    /// </summary>
    protected DLMapPos GetBeAttackedMapPos(WCGBattleTeam _team)
    {
        DLMapPos result = new DLMapPos(0, 0);
        int actorCount = 0;
        int actorCountMax = 0;
        int allActor = _team.ActorMgr.Count;
        int areaCount = 0;
        int distanceA = 30;
        // A fixed radius of 30, so the squared range is 900.
        int distanceS = distanceA * distanceA;
        WCGActorLogic actorTemp = null;
        WCGActorLogic actorResult = null;
        for (int i = 0; i < allActor; i++)
        {
            actorCount = 0;
            actorTemp = _team.ActorMgr[i];
            if (!isVaildActor(actorTemp))
            {
                continue;
            }

            DLMapPos pos = actorTemp.CenterPos;
            List<WCGActorLogic> list = _team.BattleMgr.areaMgr.popActorList(pos, distanceA);
            areaCount = list.Count;
            WCGActorLogic tempAiActor = null;
            for (int j = 0; j < areaCount; j++)
            {
                tempAiActor = list[j];
                if (tempAiActor.CannotSelect())
                {
                    continue;
                }
                bool relation = WCGBattleCommon.IsRelationship(actorTemp, tempAiActor, 30);
                bool inSqure = WCGBattleCommon.IsInSqrRange(pos, tempAiActor.CenterPos, distanceA, distanceS);
                if (isVaildActor(tempAiActor) && relation && inSqure)
                {
                    actorCount++;
                }
            }

            // A strict comparison keeps the earliest building on ties.
            if (actorCount > actorCountMax)
            {
                actorCountMax = actorCount;
                actorResult = actorTemp;
            }
        }

        if (actorResult != null)
        {
            result = actorResult.CenterPos;
        }

        return result;
    }

    private bool isVaildActor(WCGActorLogic _actor)
    {
        // Valid means alive, of actor type BUILDING, and of unit type MAIN_BUILDING, HOUSE or
        // CITY.
        bool valid = !_actor.IsDeath() && (_actor.ActorRef.actor_unit_type == EWCGActorUnitType.MAIN_BUILDING
        || _actor.ActorRef.actor_unit_type == EWCGActorUnitType.HOUSE 
        || _actor.ActorRef.actor_unit_type == EWCGActorUnitType.CITY) && _actor.ActorRef.actor_type == EWCGActorType.BUILDING;
        return valid;
    }

    protected DLMapPos getBuildAbleDLMapPosAroundCity(WCGBattleTeam _team, WCGActorRefObj _refObj, int _searchDistance = -1)
    {
        // Stays (0,0) when the team has no CITY actor; otherwise it becomes the first city's
        // centre.
        DLMapPos persudoCreatePosition = new DLMapPos(0, 0);

        for (int i = 0; i < _team.ActorMgr.Count; ++i)
        {
            if (_team.ActorMgr[i].ActorRef.actor_unit_type == EWCGActorUnitType.CITY)
            {
                persudoCreatePosition = _team.ActorMgr[i].CenterPos;
                break;
            }
        }

        DLMapPos randomPosition = new DLMapPos(0, 0);
        int randomDis = UnityEngine.Random.Range(3, _m_radiusMax);
        // Converts a whole-degree angle from 1 to 359 to radians. For example, at 45 degrees and
        // distance 10, sin and cos are both about 7.07, so each offset floors to 7 and a city at
        // (50,50) gives (57,57).
        float randomAng = 0.017453292f*UnityEngine.Random.Range(1, 360);
        randomPosition.x = persudoCreatePosition.x + Mathf.FloorToInt(Mathf.Sin(randomAng)*randomDis);
        randomPosition.z = persudoCreatePosition.z + Mathf.FloorToInt(Mathf.Cos(randomAng)*randomDis);

        DLMapPos way;
        // The random cell is only a starting point. BuildAble searches around it within the given
        // distance (60 by default) for this team and actor reference, and writes the result to
        // way, which is returned as is.
        _team.BattleMgr.Map.BuildAble(randomPosition, _team.GroupObj.id, _refObj, _searchDistance < 0 ? _m_defaultSearchDistance : _searchDistance, out way);

        return way;
    }
}
