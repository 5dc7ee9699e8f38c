/*
 * Pushes every eligible actor near the effect target outward from the target's center. Actors are
 * first gathered within a search range, then filtered by selectability, building type, weight,
 * relation to the caster and an optional condition group. The survivors are sorted by distance
 * from the center. Each one's push destination and path are then computed and applied with
 * KnockTo. All three working lists are borrowed from the battle manager's pools and returned in
 * the finally block.
 */
using UnityEngine;
using System.Collections.Generic;

public class RoundMoveDealer : EffectDealer
{
    public override EWCGEffectType effectType
    {
        get
        {
            return EWCGEffectType.ROUND_MOVE;
        }
    }

    public override void DealEffect
    (
        WCGBattleMgr _battleMgr, WCGActorLogic _caster,
        WCGActorLogic _target, WCGActorLogic _effectTarget, _AWCGEffectInfo _effectInfo,
        bool _crit, bool _dodge,
        bool _statistics, WCGEffectVariableInfo _variableInfo, long _timeline
    )
    {
        WCGEffectRoundMove effectInfo = _effectInfo as WCGEffectRoundMove;

        // Each pop must be matched by a push-back in the finally block, so no early exit or
        // exception inside the try leaks a pooled list.
        List<WCGPointInfo> actorCachePathList = _battleMgr.popNewPointList();
        List<WCGActorLogic> sameTeamActorLogics = _battleMgr.popNewActorList();
        List<WCGActorLogic> realPushActors = _battleMgr.popNewActorList();
        try
        {
            // Every actor within searchTargetRange / 100 of the target's center is collected,
            // whatever its team; relation filtering happens later in the loop.
            _AWCGGStageBattle.instance.BattleMgr.areaMgr.getActorList(_effectTarget.CenterPos, effectInfo.searchTargetRange / 100, sameTeamActorLogics);

            WCGActorLogic eachActorLogic = null;
            for (int i = 0; i < sameTeamActorLogics.Count; i++)
            {
                eachActorLogic = sameTeamActorLogics[i];
                if (eachActorLogic == null)
                {
                    continue;
                }

                // An actor is pushed only if its weight is above 0 and no more than moveWeight.
                // With moveWeight 3, an actor of weight 3 is pushed and one of weight 4 is
                // skipped. Unselectable actors and buildings are always skipped.
                if (eachActorLogic.CannotSelect() 
                    || eachActorLogic.ActorRef.actor_type == EWCGActorType.BUILDING
                    || eachActorLogic.weight <= 0
                    || eachActorLogic.weight > effectInfo.moveWeight)
                {
                    continue;
                }


                // Relation is judged between the caster and each actor, not between the effect
                // target and the actor.
                if (WCGBattleCommon.IsRelationship(_caster,
                                                   eachActorLogic,
                                                   effectInfo.relationValue))
                {
                    // The condition group is optional: when it is null, any actor that passes the
                    // relation check is pushed.
                    if (null != effectInfo.WCGBothConditionGroupObj
                        && !WCGSingleton<WCGBothConditionDealerMgr>.instance.IsEnable(_caster, eachActorLogic, effectInfo.WCGBothConditionGroupObj, _timeline))
                    {
                        continue;
                    }

                    realPushActors.Add(eachActorLogic);
                }
            }
            
            // Actors are ordered by the DIS_FAR comparison around the effect target's center, and
            // the push loop below follows that order.
            WCGCommon.sortAscList<WCGActorLogic>(realPushActors, WCGSingleton<WCGSortConditionDealMgr>.instance.GetComparison(EWCGSortCondition.DIS_FAR, _effectTarget.CenterPos), 10);


            // movDistance is reset by each out call, so it always holds the distance for the
            // current actor only.
            float movDistance = 0;
            for (int i = 0; i < realPushActors.Count; i++)
            {
                // The push is computed from the effect target's center, with moveDistance divided
                // by 100 and capped by maxMovDis. The single pooled path list is filled for each
                // actor in turn.
                DLMapPos centerPushPos = WCGSingleton<WCGBattleMapExpandFieldDealer>.instance.CenterPushActorDisFromCenter
                                                          (
                                                                _AWCGGStageBattle.instance.BattleMgr.Map,
                                                                _effectTarget.CenterPos,
                                                                realPushActors[i],
                                                                effectInfo.moveWeight,
                                                                effectInfo.moveDistance / 100f,
                                                                effectInfo.maxMovDis,
                                                                actorCachePathList,
                                                                out movDistance
                                                          );

                // A null destination means no push position was found, and that actor stays put
                // while the rest continue.
                if (object.ReferenceEquals(null, centerPushPos))
                {
                    continue;
                }

                // The knock duration is movDistance × 100000 / moveSpeed, truncated to int. For
                // example, a distance of 2 at moveSpeed 1000 gives 200.
                realPushActors[i].KnockTo(centerPushPos, actorCachePathList, (int)(movDistance * 100000 / effectInfo.moveSpeed), _timeline);
            }
            
        }
        finally
        {
            _battleMgr.pushBackPointList(actorCachePathList); // ' 1. 先把用不到的对象归入到回收池
            _battleMgr.pushBackActorList(sameTeamActorLogics);
            _battleMgr.pushBackActorList(realPushActors);
        }
    }
}
