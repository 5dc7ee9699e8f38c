/*
 * Pushes one actor, the effect target, away from a center actor chosen from the caster or the
 * original target. The target must exist, must not be a building, and must have a weight in the
 * range 1 to moveWeight. The center must also resolve. The push destination and path are then
 * computed on the battle map and applied with KnockTo. A pooled path list is borrowed and always
 * returned in the finally block.
 */
using UnityEngine;
using System.Collections.Generic;

public class SingleMoveDealer : EffectDealer
{
    public override EWCGEffectType effectType
    {
        get
        {
            return EWCGEffectType.SINGLE_MOVE;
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
        if (_effectTarget == null)
        {
            return;
        }

        WCGEffectSingleMove effectInfo = _effectInfo as WCGEffectSingleMove;

        // Unlike the round push, there is no CannotSelect or relation check here, only the
        // building type and weight limits. With moveWeight 2, weight 1 or 2 passes, while weight 0
        // or 3 stops the push.
        if (_effectTarget.ActorRef.actor_type == EWCGActorType.BUILDING
            || _effectTarget.weight <= 0
            || _effectTarget.weight > effectInfo.moveWeight)
        {
            return;
        }

        // centerTargetType selects between _caster and _target, and the push direction runs away
        // from that actor's center.
        WCGActorLogic centerTarget = WCGBattleCommon.GetTarget(_caster, _target, effectInfo.centerTargetType);
        if (centerTarget == null)
        {
            return;
        }

        // The list is taken from the pool only after every early return above, so those exits have
        // nothing to hand back.
        List<WCGPointInfo> actorCachePathList = _battleMgr.popNewPointList();
        try
        {
            float movDistance = 0;
            // moveDistance is divided by 100 and capped by maxMovDis. The same list receives the
            // path that KnockTo then follows.
            DLMapPos centerPushPos = WCGSingleton<WCGBattleMapExpandFieldDealer>.instance.CenterPushActorDisFromCenter
                                                      (
                                                            _AWCGGStageBattle.instance.BattleMgr.Map,
                                                            centerTarget.CenterPos,
                                                            _effectTarget,
                                                            effectInfo.moveWeight,
                                                            effectInfo.moveDistance / 100f,
                                                            effectInfo.maxMovDis,
                                                            actorCachePathList,
                                                            out movDistance
                                                      );

            // Without a destination the actor is not moved, and the return still passes through
            // finally.
            if (object.ReferenceEquals(null, centerPushPos))
            {
                return;
            }
            
            // The duration is movDistance × 100000 / moveSpeed, truncated to int. For example, 1.5
            // at moveSpeed 500 gives 300.
            _effectTarget.KnockTo(centerPushPos, actorCachePathList, (int)(movDistance * 100000 / effectInfo.moveSpeed), _timeline);
        }
        finally
        {
            _battleMgr.pushBackPointList(actorCachePathList); // ' 1. 先把用不到的对象归入到回收池
        }
    }
}
