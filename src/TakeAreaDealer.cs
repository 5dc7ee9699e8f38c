/*
 * Gives map areas to the effect target's team. An actor is chosen from the caster or the original
 * target, and every area covering that actor's center is assigned to the effect target's group.
 */
using System.Collections.Generic;
using UnityEngine;

public class TakeAreaDealer : EffectDealer
{
    public override EWCGEffectType effectType
    {
        get
        {
            return EWCGEffectType.TAKE_AREA;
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
        WCGEffectTakeArea effectInfo = _effectInfo as WCGEffectTakeArea;

        // AreaTargetType chooses whose position decides the areas; if no actor resolves, no area
        // changes owner.
        WCGActorLogic target = WCGBattleCommon.GetTarget(_caster, _target, effectInfo.AreaTargetType);
        if (target == null)
            return;

        // Every area covering that point is reassigned, whatever group owned it before, so
        // overlapping areas all change together.
        List<WCGArea> areas = _effectTarget.BelongTeam.BattleMgr.Map.GetArea(target.CenterPos);
        for (int i = 0; i < areas.Count; i++)
        {
            areas[i].setBelongGroup(_effectTarget.BelongTeam.GroupObj.id);
        }
    }
}
