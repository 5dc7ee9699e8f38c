/*
 * Carries out one of several special actions chosen by EffectSpecialType. Most branches that touch
 * the actor return early when it is dead. EVOLVE and SHARE_EVOLVE disable the target and create
 * its evolve_actor at the same position, on the target's own team or its share team respectively.
 * They carry HP and SP over as the same ten-thousandths fraction of the new maximums. DEFEAT,
 * VICTORY and DRAW end the battle through the stage. The other branches change state, area
 * ownership, recycling, position, the caster's cached position or the tutorial. A type matching no
 * branch does nothing.
 */
using UnityEngine;
using System.Collections.Generic;

public class SpecialEffectDealer : EffectDealer
{
    public override EWCGEffectType effectType
    {
        get
        {
            return EWCGEffectType.SPECIAL;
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
        WCGEffectSpecial effectInfo = _effectInfo as WCGEffectSpecial;

        if (effectInfo.EffectSpecialType == EWCGEffectSpecialType.CLE_OPER)
        {
            if (effectTarget.IsDeath())
                return;

			// The target's operation info is reset in place; no new actor is created for this
			// branch.
			effectTarget.OperationInfo.reset();
        }
        else if (effectInfo.EffectSpecialType == EWCGEffectSpecialType.EVOLVE)
        {
            if (effectTarget.IsDeath())
                return;

            // The old actor is disabled before the evolved one is created, and its HpPer and SpPer
            // are then read. HpPer 2500 with a new MaxHP of 2000 gives 500 HP.
            effectTarget.StateMechine.ResetToState(new DisableState(effectTarget, _timeline));

			// The new actor's id and level come from the old actor's evolve_actor entry, and it
			// keeps the old AI operation state.
			WCGActorLogic newUnit = effectTarget.BelongTeam.BattleMgr.RealCreateActor(effectTarget.CenterPos, effectTarget.BelongTeam, effectTarget.ActorLevel.evolve_actor.Id, effectTarget.ActorLevel.evolve_actor.level,
                                                                                      null, null, effectTarget.AI.opState, _timeline);


            float newHp = effectTarget.valueMgr.HpPer / 10000f * newUnit.valueMgr.MaxHP;
            newUnit.SetHP(newUnit, newHp, _timeline);
            float newSp = effectTarget.valueMgr.SpPer / 10000f * newUnit.valueMgr.MaxSP;
            newUnit.SetSP(newUnit, newSp, _timeline);
        }
        else if (effectInfo.EffectSpecialType == EWCGEffectSpecialType.SHARE_EVOLVE)
        {
            if (effectTarget.IsDeath())
                return;

            // Without a share team there is nowhere to place the evolved actor, so the error is
            // logged with the team id and the target is left unchanged.
            if (effectTarget.BelongTeam.campInfo.ShareTeam == null)
            {
                Debug.LogError("Share_evolve when share team is null! team id: " + effectTarget.BelongTeam.GroupObj.id);
                return;
            }

            effectTarget.StateMechine.ResetToState(new DisableState(effectTarget, _timeline));

			// This matches EVOLVE, except that the new actor joins ShareTeam instead of the
			// target's own team.
			WCGActorLogic newUnit = effectTarget.BelongTeam.BattleMgr.RealCreateActor(effectTarget.CenterPos, effectTarget.BelongTeam.campInfo.ShareTeam, effectTarget.ActorLevel.evolve_actor.Id, effectTarget.ActorLevel.evolve_actor.level,
                                                                                      null, null, effectTarget.AI.opState, _timeline);

  
            float newHp = effectTarget.valueMgr.HpPer / 10000f * newUnit.valueMgr.MaxHP;
            newUnit.SetHP(newUnit, newHp, _timeline);
            float newSp = effectTarget.valueMgr.SpPer / 10000f * newUnit.valueMgr.MaxSP;
            newUnit.SetSP(newUnit, newSp, _timeline);
        }
        else if (effectInfo.EffectSpecialType == EWCGEffectSpecialType.DEFEAT)
        {
            // DEFEAT and VICTORY are applied to the target's group id, even when the target is
            // dead.
            _AWCGGStageBattle.instance.Defeat(effectTarget.BelongTeam.GroupObj.id, _timeline);
        }
        else if (effectInfo.EffectSpecialType == EWCGEffectSpecialType.VICTORY)
        {
            _AWCGGStageBattle.instance.Victory(effectTarget.BelongTeam.GroupObj.id, _timeline);
        }
        else if (effectInfo.EffectSpecialType == EWCGEffectSpecialType.DRAW)
        {
            // A draw is not tied to any team, so only the timeline is passed.
            _AWCGGStageBattle.instance.Draw(_timeline);
        }
        else if (effectInfo.EffectSpecialType == EWCGEffectSpecialType.DIE)
        {
            if (effectTarget.IsDeath())
                return;

            // The caster is passed to Die as the source of the death.
            effectTarget.Die(_caster, _timeline);
        }
        else if (effectInfo.EffectSpecialType == EWCGEffectSpecialType.DYING)
        {
            if (effectTarget.IsDeath())
                return;

            // The action state is reset to dying, and the position machine is held idle at the
            // current center.
            effectTarget.StateMechine.ResetToState(new DyingActionState(effectTarget, _timeline));
            effectTarget.PosMechine.EnterState(new IdlePosSate(effectTarget.CenterPos, _timeline));
        }
        else if (effectInfo.EffectSpecialType == EWCGEffectSpecialType.IDLE)
        {
            if (effectTarget.IsDeath())
                return;

            // Both machines return to idle: the action state is reset and the position stays at
            // CenterPos.
            effectTarget.StateMechine.ResetToState(new IdleActionState(effectTarget, _timeline));
            effectTarget.PosMechine.EnterState(new IdlePosSate(effectTarget.CenterPos, _timeline));
        }
        else if (effectInfo.EffectSpecialType == EWCGEffectSpecialType.LOSE_AREA)
        {
            // Only areas covering the target's position that belong to the caster's group are
            // cleared to -1. Areas owned by other groups keep their owner.
            List<WCGArea> areas = effectTarget.BelongTeam.BattleMgr.Map.GetArea(effectTarget.CenterPos);
            for (int i = 0; i < areas.Count; i++)
            {
                if (areas[i].BelongGroup == _caster.BelongTeam.GroupObj.id)
                {
                    areas[i].setBelongGroup(-1);
                }
            }
        } 
        else if (effectInfo.EffectSpecialType == EWCGEffectSpecialType.RECYCLE)
        {
            if (effectTarget.IsDeath())
                return;
            
            // NORMAL actors go back through the card manager and HERO actors through the hero
            // manager by ref id; any other actor type is left as it is.
            if (effectTarget.ActorRef.actor_type == EWCGActorType.NORMAL) 
            {
                effectTarget.BelongTeam.CardMgr.RecycleActor(effectTarget, _timeline);
            }
            else if (effectTarget.ActorRef.actor_type == EWCGActorType.HERO
                || effectTarget.ActorRef.actor_type == EWCGActorType.HERO)
            {
                effectTarget.BelongTeam.heroMgr.recycleHero(_timeline, effectTarget.ActorRef.id);
            }
        } 
        else if (effectInfo.EffectSpecialType == EWCGEffectSpecialType.TELEPORT_OWNER) // 瞬移单位到召唤者身边
        {
            if (effectTarget.Owner != null)
            {
                // The search starts from the owner's position and uses the target's own move_type
                // to find an empty point. Actors without an owner are not moved.
                DLMapPos orginPos = effectTarget.Owner.CenterPos;
                
                DLMapPos newPos = WCGSingleton<WCGBattleMapExpandFieldDealer>.instance.tryGetSingleExpandEmptyPoint(effectTarget.BelongTeam.BattleMgr.Map,
                                                                                                                   orginPos.x, orginPos.z,
                                                                                                                   effectTarget.ActorRef.move_type,
                                                                                                                   -1, -1);

                // The teleport is applied at the current timeline with 0 as the last argument.
                effectTarget.DeployTeleportTo(newPos, _timeline, 0);
            }
        }
        else if (effectInfo.EffectSpecialType == EWCGEffectSpecialType.RECORD_CACHE_POS) // 记录缓存位置
        {
            // The target's center is stored in the caster's AI as its cache position. A missing
            // target, caster or caster AI skips the store.
            if (effectTarget != null && _caster != null)
            {
                if (_caster.AI != null)
                {
                    _caster.AI.setCachePos(effectTarget.CenterPos);
                }
            }
        }
        else if (effectInfo.EffectSpecialType == EWCGEffectSpecialType.HIDE_TUTORIAL)
        {
            // Hiding the tutorial ignores the caster and the target entirely.
            WCGGGUIAddSceneTutorial.instance.hideCurTutorial();
        }
    }
}
