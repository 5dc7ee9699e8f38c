/*
 * Plays the audio whose index the tutorial step gives, through the one-shot audio task helper,
 * with a null second argument and a zero world position.
 */
using UnityEngine;

public class PlayMusic : WCGTutorialEffectDealer
{
    public PlayMusic()
    {

    }
    public override EWCGTutorialEffectType effectType
    {
        get
        {
            return EWCGTutorialEffectType.PLAY_MUSIC;
        }
    }
    //
    public override void DealTutorialEffect(_AWCGTutorialEffectInfo _effectInfo, long _timeline)
    {
        WCGTutorialEffectPlayMusic _musicInfo = _effectInfo as WCGTutorialEffectPlayMusic;

        WCGPlayOneAudioMonoTask.dealAction(_musicInfo.TargetMusicIndex, null, Vector3.zero);
    }
}
