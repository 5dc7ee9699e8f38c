/*
 * Base for position-effect handlers; effectType serves as the manager's array index, so each
 * handler needs its own type.
 */
using UnityEngine;


public abstract class WCGPosEffectDealer
{
	public abstract EWCGPosEffectType effectType { get; }

	public abstract void DealPosEffect(WCGBattleMgr _battleMgr, WCGActorLogic _caster, DLMapPos _targetPos, _AWCGPosEffectInfo _effectInfo, bool _statistics, WCGEffectVariableInfo _variableInfo, long _timeline);
}
