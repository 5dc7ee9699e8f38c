/*
 * Plays sounds at the effect target's view position. SoundPlayDealer plays the configured list of
 * audio ids. HitSoundPlayDealer picks a single defence sound from the hit's material and the
 * target's body material. Both do nothing when there is no effect target.
 */
using UnityEngine;

public class SoundPlayDealer : EffectDealer
{
    public override EWCGEffectType effectType
    {
        get
        {
            return EWCGEffectType.SOUND_PLAY;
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
        // The sound position comes from _effectTarget.ViewPos, so a null target would leave no
        // place to play it.
        if (_effectTarget == null)
        {
            return;
        }

        WCGEffectSoundPlay effectInfo = _effectInfo as WCGEffectSoundPlay;

		// The whole AudioIDList is passed, with null for the second argument, so playback is tied
		// to a position rather than an object.
		WCGPlayAudioMonoTask.dealAction(effectInfo.AudioIDList, null, _effectTarget.ViewPos);
    }
}

public class HitSoundPlayDealer : EffectDealer
{
    public override EWCGEffectType effectType
    {
        get
        {
            return EWCGEffectType.HIT_SOUND_PLAY;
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

        WCGEffectHitSoundPlay effectInfo = _effectInfo as WCGEffectHitSoundPlay;

		// The defence audio id is looked up from the effect's HitMaterialType together with the
		// target's body_material_Type. The same hit can therefore sound different on different
		// bodies.
		WCGPlayOneAudioMonoTask.dealAction(WCGHitAudioMgr.instance.getDefenceAudioId(effectInfo.HitMaterialType, _effectTarget.ActorRef.body_material_Type), null, _effectTarget.ViewPos);
    }
}
