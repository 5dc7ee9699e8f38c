/*
 * Replaces the effect target with a different actor on the same team and at the same position. The
 * actor id comes from the team's race data, and the level is a base plus a variable. The old actor
 * is disabled first; the new one is created with the old AI operation state. HP and SP are then
 * carried over as the same fraction of the new maximums.
 */
using UnityEngine;

public class ChgActorEffectDeal : EffectDealer
{
    public override EWCGEffectType effectType
    {
        get
        {
            return EWCGEffectType.CHG_ACTOR;
        }
    }

    public override void DealEffect
    (
        WCGBattleMgr _battleMgr, WCGActorLogic _caster,
        WCGActorLogic _target, WCGActorLogic effectTarget, _AWCGEffectInfo _effectInfo,
        bool _crit, bool _dodge,
        bool _statistics, WCGEffectVariableInfo _variableInfo, long _timeline
    )
    {
        WCGEffectChgActor effectInfo = _effectInfo as WCGEffectChgActor;

        // The id is looked up from the target team's race for the configured unit type and actor
        // id; a result of 0 means no replacement exists, and the effect does nothing.
        long actorId = WCGRaceRefObj.GetActorID(effectTarget.BelongTeam.RaceObj, effectInfo.UnitType, effectInfo.ActorID);
        if (actorId == 0)
            return;

        // The variable result is truncated toward zero by the int cast, so a base Level 3 with a
        // variable of 1.8 gives level 4.
        int level = effectInfo.Level + (int)WCGSingleton<WCGVariableDeal>.instance.CalculateVariableResult(_caster, _target, effectInfo.LevelVariable, _variableInfo, _timeline);


        // The old actor is switched into DisableState before its replacement is created, and its
        // HpPer and SpPer are read afterwards.
        effectTarget.StateMechine.ResetToState(new DisableState(effectTarget, _timeline));

        WCGActorLogic newUnit = effectTarget.BelongTeam.BattleMgr.RealCreateActor(effectTarget.CenterPos, effectTarget.BelongTeam, actorId, level,
                                                                                  null, null, effectTarget.AI.opState, _timeline);

        // HpPer is read on a 0–10000 scale: HpPer 5000 with a new MaxHP of 800 gives 0.5 × 800 =
        // 400 HP. SpPer is carried over in the same way.
        float newHp = effectTarget.valueMgr.HpPer / 10000f * newUnit.valueMgr.MaxHP;
        newUnit.SetHP(newUnit, newHp, _timeline);
        float newSp = effectTarget.valueMgr.SpPer / 10000f * newUnit.valueMgr.MaxSP;
        newUnit.SetSP(newUnit, newSp, _timeline);
    }
}
