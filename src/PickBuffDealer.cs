/*
 * Effect handler that removes a buff of the configured buff type from the effect target. It then
 * records the removed buff's id, stack count and time in three AI slots of a second actor, chosen
 * by aivTargetType from caster and target.
 */
using GarvaFen;

public class PickBuffDealer : EffectDealer
{
	public PickBuffDealer()
        :base()
	{
	}

	public override EWCGEffectType effectType
	{
		get
		{
			return EWCGEffectType.PICK_BUF;
		}
	}
	
	public override void DealEffect(WCGBattleMgr _battleMgr, WCGActorLogic _caster, WCGActorLogic _target,
	                                WCGActorLogic effectTarget , _AWCGEffectInfo _effectInfo,
                                    bool _crit, bool _dodge, bool _statistics, WCGEffectVariableInfo _variableInfo, long _timeline)
	{
        WCGEffectPickBuf effectData = _effectInfo as WCGEffectPickBuf;
        if ( effectTarget == null )
        {
            return;
        }

        // The recording actor is resolved before anything is removed. If it cannot be found, no
        // buff is taken.
        WCGActorLogic aivTarget = WCGBattleCommon.GetTarget( _caster, _target, effectData.aivTargetType );
        if ( aivTarget == null )
        {
            return;
        }
        // The three outputs start at 0 and are written out with whatever RndRmvBuffByBuff leaves
        // in them.
        int buffId = 0;
        int buffStack = 0;

        int buffTime = 0;
        effectTarget.BuffMgr.RndRmvBuffByBuff( _caster, effectData.buffType, _timeline, ref buffId, ref buffStack, ref buffTime );
        aivTarget.AI[effectData.buffId_idx] = buffId;
        aivTarget.AI[effectData.buffStack_idx] = buffStack;
        aivTarget.AI[effectData.buffTime_idx] = buffTime;

	}
}
