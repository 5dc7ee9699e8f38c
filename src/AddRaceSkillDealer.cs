/*
 * Adds an extra race skill to the team of the effect target when an ADD_RACE_SKILL effect fires.
 */
using UnityEngine;

public class AddRaceSkillDealer : EffectDealer
{
    public override EWCGEffectType effectType
    {
        get
        {
            return EWCGEffectType.ADD_RACE_SKILL;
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
        WCGEffectAddRaceSkill effectInfo = _effectInfo as WCGEffectAddRaceSkill;

        // The skill goes to the team's SkillMgr, not to the actor itself, and there is no death
        // check, so a dead target's team still gains it.
        effectTarget.BelongTeam.SkillMgr.AddExtRaceSkill(effectInfo.RaceSkillId);
    }
}
