/*
 * Switches the background music to the track index configured on the effect. It ignores the
 * caster, the target and the timeline entirely.
 */
using UnityEngine;

public class ChgBackGroundMusicDealer : EffectDealer
{
    public override EWCGEffectType effectType
    {
        get
        {
            return EWCGEffectType.CHG_BK_MUSIC;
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
        WCGEffectChgBackGroundMusic effectInfo = _effectInfo as WCGEffectChgBackGroundMusic;

        // The index is passed straight to the audio manager singleton, and no team or relation
        // filter is applied.
        WCGSingleton<WCGPlayAudioMgr>.instance.playBackgroundMusic(effectInfo.TargetMusicIndex);
    }
}
