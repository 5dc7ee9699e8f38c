/*
 * Effect handler that asks the audio manager to stop the audio ids listed in the effect data. It
 * ignores caster, targets and timeline.
 */
using GarvaFen;

public class StopAudioWithAudioID : EffectDealer
{
	public StopAudioWithAudioID():base()
	{
	}

	public override EWCGEffectType effectType
	{
		get
		{
			return EWCGEffectType.CLOSE_AUDIO;
		}
	}

    public override void DealEffect(WCGBattleMgr _battleMgr, WCGActorLogic _caster, WCGActorLogic _target,
                                    WCGActorLogic effectTarget, _AWCGEffectInfo _effectInfo, bool _crit,
                                    bool _dodge, bool _statistics, WCGEffectVariableInfo _variableInfo,
                                    long _timeline )
	{
        WCGEffectCloseAudio effectData = _effectInfo as WCGEffectCloseAudio;
		WCGSingleton<WCGPlayAudioMgr>.instance.stopAudioWithAudioID( effectData.AudioList );
	}
}
