/*
 * Plays visual effects for an effect: PlaySfxDeal attaches one to the effect target, passing the
 * caster along with it, and PlayPosSfxDeal plays one at the target's current view position.
 */
using UnityEngine;

public class PlaySfxDeal : EffectDealer
{
    public override EWCGEffectType effectType
    {
        get
        {
            return EWCGEffectType.PLAY_SFX;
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
        WCGEffectPlaySfx effectInfo = _effectInfo as WCGEffectPlaySfx;
		// Both the caster and the effect target are handed to the actor effect task, and neither
		// dealer checks whether the target is dead.
		WCGPlayActorSfxMonoTask.dealAction(_caster, effectTarget, effectInfo.SfxID);
    }

}
public class PlayPosSfxDeal : EffectDealer
{
    public override EWCGEffectType effectType
    {
        get
        {
            return EWCGEffectType.PLAY_POS_SFX;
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
        WCGEffectPlayPosSfx effectInfo = _effectInfo as WCGEffectPlayPosSfx;

		// Only the ViewPos at this moment is used, so the effect stays where it started even if
		// the actor later moves.
		WCGPlayTimerSfxMonoTask.dealAction(effectTarget.ViewPos, effectInfo.SfxID);
    }

}
