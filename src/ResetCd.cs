/*
 * Clears the cooldown recorded for the configured cooldown group in the effect target's skill
 * manager; crit, dodge, variables and timeline play no part.
 */
using UnityEngine;


public class ResetCd : EffectDealer
{
	public ResetCd()
	{
	}

	public override EWCGEffectType effectType
	{
		get
		{
			return EWCGEffectType.RESET_CD;
		}
	}

	public override void DealEffect(WCGBattleMgr _battleMgr, WCGActorLogic _caster, WCGActorLogic _target, WCGActorLogic effectTarget, _AWCGEffectInfo _effectInfo, bool _crit, bool _dodge, bool _statistics, WCGEffectVariableInfo _variableInfo, long _timeline)
	{
		WCGEffectResetSkill effectInfo = _effectInfo as WCGEffectResetSkill;
		effectTarget.SkillMgr.removeCD(effectInfo.CdGroupID);
	}
}
