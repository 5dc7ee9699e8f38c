/*
 * Casts a team skill at the centre of the team's own actor that has the most qualifying actors
 * within a square search radius around it. The position is used only if that actor lies outside a
 * configured range around the team's city. getCountMaxPos finds the actor and applies the city
 * test. dealAction rejects the default (0,0) position and then makes the same cooldown and
 * resource checks as the other team-skill actions. read parses "skillId:radius:cityDistance".
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class WCGABActionUseTeamSkillCountMax : _AWCGBasicABAction
{
    private long _m_teamSkillId;
    /// <summary>
    /// Search radius around each candidate actor; it is squared at the start of getCountMaxPos for
    /// the range test.
    /// </summary>
    private int _distanceA;
    /// <summary>
    /// Half-size of the range around the city inside which no cast is made; squared where it is
    /// used.
    /// </summary>
    private int _distanceCity;

    public override EWCGABActionType actionType
    {
        get { return EWCGABActionType.USE_TEAM_SKILL_COUNT_MAX; }
    }


    public override EWCGABActionRes dealAction(WCGAutoBattle _ab)
    {
        DLMapPos pos = getCountMaxPos(_ab);
        // The (0,0) default from getCountMaxPos means no position was found. Both coordinates must
        // be below 1 to fail, so a position such as (0,5) still passes.
        if(pos.x < 1 && pos.z < 1){
            UnityEngine.Debug.LogWarning("USE_TEAM_SKILL_COUNT_MAX :no pox");
            return EWCGABActionRes.FAIL;
        }
        TeamSkillObj skill = _ab.Team.SkillMgr.GetSkill(_m_teamSkillId);
        if (skill == null){
            return EWCGABActionRes.FAIL;
        }
        if (!skill.isCdEnable()){
            Debug.LogWarning("autobattle try to use team skill, but it is cd time.");
            return EWCGABActionRes.FAIL;
        }
        if (!skill.CanFreeUse() && !skill.SkillMgr.Team.ResourceMgr.OperationEnough(skill.costType, skill.reset_cost)){
            Debug.LogWarning("autobattle try to use team skill, but there is not enough resources.");
            return EWCGABActionRes.FAIL;
        }

        WCGSingleton<WCGBattleInteract>.instance.UseTeamSkill(_ab.Team, skill, pos);
        return EWCGABActionRes.DONE_SUC;
    }

    public static WCGABActionUseTeamSkillCountMax read(string _infoStr)
    {
        WCGABActionUseTeamSkillCountMax op = new WCGABActionUseTeamSkillCountMax();
        try
        {
            string[] infos = _infoStr.Split(':');
            op._m_teamSkillId = long.Parse(infos[0]);
            op._distanceA = int.Parse(infos[1]);
            op._distanceCity = int.Parse(infos[2]);
        }
        catch (Exception)
        {
            UnityEngine.Debug.LogError("条件配置错误 - WCGABActionUseTeamSkillCountMax" + _infoStr);
            throw;
        }
        return op;
    }

    private DLMapPos getCountMaxPos(WCGAutoBattle _ab){
        DLMapPos result = new DLMapPos(0, 0);
        int actorCount = 0;
        int actorCountMax = 0;
        int allActor = _ab.Team.ActorMgr.Count;
        int areaCount = 0;
        // Squared once for IsInSqrRange, for example radius 10 gives 100.
        int distanceS = _distanceA * _distanceA;
        WCGActorLogic actorTemp = null;
        WCGActorLogic actorResult = null;
        for (int i = 0; i < allActor; i++){
            actorCount = 0;
            actorTemp = _ab.Team.ActorMgr[i];
            if(!getVaildActor(actorTemp)){ continue; }
            DLMapPos pos = actorTemp.CenterPos;
            // The area manager's list is then filtered: an actor counts only if it is selectable,
            // related to the centre actor per IsRelationship, valid itself, and inside the square
            // range.
            List<WCGActorLogic> list = _ab.Team.BattleMgr.areaMgr.popActorList(pos, _distanceA);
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
                bool inSqure = WCGBattleCommon.IsInSqrRange(pos, tempAiActor.CenterPos, _distanceA, distanceS);
                if (getVaildActor(tempAiActor) && relation && inSqure){
                    actorCount++;
                }
            }
            // A strict comparison keeps the earliest actor on ties. If every count is 0,
            // actorResult stays null and (0,0) is returned.
            if (actorCount > actorCountMax){
                actorCountMax = actorCount;
                actorResult = actorTemp;
            }
        }
        // A best actor that is inside the city range also yields (0,0), which makes dealAction
        // fail.
        if(actorResult != null && isAwayFromCity(actorResult, _ab)){
            result = actorResult.CenterPos;
        }
        return result;
    }

    private bool getVaildActor(WCGActorLogic _actor){
        // Valid actors are alive, in BATTLE op state, of unit type BFLAG, and of actor type NORMAL
        // or HERO.
        bool valid = !_actor.IsDeath() 
            && _actor.AI.opState == EWCGActorOpState.BATTLE 
            && _actor.ActorRef.actor_unit_type == EWCGActorUnitType.BFLAG 
            && (_actor.ActorRef.actor_type == EWCGActorType.NORMAL || _actor.ActorRef.actor_type == EWCGActorType.HERO);
        return valid;
    }

    private bool isAwayFromCity(WCGActorLogic _actor, WCGAutoBattle _ab){
        // Uses the first CITY actor in the team's actor list.
        WCGActorLogic cityActor = null;
        int size = _ab.Team.ActorMgr.Count;
        for (int i = 0; i < size; i++)
        {
            var actorTmp = _ab.Team.ActorMgr[i];
            if (actorTmp.ActorRef.actor_unit_type == EWCGActorUnitType.CITY)
            {
                cityActor = _ab.Team.ActorMgr[i];
                break;
            }
        }

          // With no city actor, any position counts as away from the city.
          if (cityActor == null){
            return true;
          }
          bool valid = WCGBattleCommon.IsInSqrRange(_actor.CenterPos, cityActor.CenterPos, _distanceCity, _distanceCity * _distanceCity);
          //在范围内不使用主动技能
          if(!valid){
            return true;
          }
        return false;
    }
}
