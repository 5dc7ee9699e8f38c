/*
 * Opens the configured tutorial through the tutorial UI scene singleton. When the effect's isPause
 * flag is set, it pauses the battle manager after the tutorial has been shown.
 */
using UnityEngine;


public class ShowTutorialDealer : EffectDealer
{
	public ShowTutorialDealer()
	{
	}

	public override EWCGEffectType effectType
	{
		get
		{
			return EWCGEffectType.SHOW_TUTORIAL;
		}
	}

	public override void DealEffect(WCGBattleMgr _battleMgr, WCGActorLogic _caster, WCGActorLogic _target, WCGActorLogic effectTarget, _AWCGEffectInfo _effectInfo, bool _crit, bool _dodge, bool _statistics, WCGEffectVariableInfo _variableInfo, long _timeline)
	{
		WCGEffectShowTutorial effectInfo = _effectInfo as WCGEffectShowTutorial;
		_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneTutorial>.instance.showTutorial(effectInfo.TutorialInfo);
		if (effectInfo.isPause)
		{
			_battleMgr.Pause();
		}
	}
}
