/*
 * Adds a card of the configured ID and level to the effect target's team during battle. Effect
 * info of any other type is ignored, and caster, crit and variables play no part.
 */
using UnityEngine;


public class TeamAddCardInBattle : EffectDealer
{
	public TeamAddCardInBattle()
	{
	}

	public override EWCGEffectType effectType
	{
		get
		{
			return EWCGEffectType.ADD_CARD;
		}
	}

	public override void DealEffect(WCGBattleMgr _battleMgr, WCGActorLogic _caster, WCGActorLogic _target, WCGActorLogic effectTarget, _AWCGEffectInfo _effectInfo, bool _crit, bool _dodge, bool _statistics, WCGEffectVariableInfo _variableInfo, long _timeline)
	{
		WCGEffectTeamAddCardInBattle effectInfo = _effectInfo as WCGEffectTeamAddCardInBattle;
		if (effectInfo == null)
		{
			return;
		}
		effectTarget.BelongTeam.addNewCard(effectInfo.cardID, effectInfo.cardLevel);
	}
}
