/*
 * Effect handler that fires one bullet per selected target. Two actors resolved from caster and
 * target feed the effect's target selector, which fills a pooled list with up to tarCount targets.
 * Each non-null entry gets a bullet spawned from a source position picked by bulletSrcTarType.
 */
using System.Collections.Generic;

using GarvaFen;

public class SendBulletDealer : EffectDealer
{
	public SendBulletDealer()
        :base()
	{
	}
	
	public override EWCGEffectType effectType
	{
		get
		{
			return EWCGEffectType.SEND_BULLET;
		}
	}

    public override void DealEffect(WCGBattleMgr _battleMgr, WCGActorLogic _caster, WCGActorLogic _target,
                                    WCGActorLogic _effectTarget, _AWCGEffectInfo _effectInfo, bool _crit, bool _dodge,
                                    bool _statistics, WCGEffectVariableInfo _variableInfo, long _timeline)
	{
        WCGEffectSendBullet effectData = _effectInfo as WCGEffectSendBullet;
        // Without a bullet definition there is nothing to fire, so no actors are resolved.
        if ( effectData.bulletRef == null )
        {
            return;
        }
        WCGActorLogic targetRoot = WCGBattleCommon.GetTarget( _caster, _target, effectData.searchTarType );
        if ( targetRoot == null )
        {
            return;
        }

        WCGActorLogic target = WCGBattleCommon.GetTarget( _caster, _target, effectData.searchRangeTarType );
        if ( target == null )
        {
            return;
        }

        // The list is borrowed from the battle manager and handed back in the finally block, so
        // the early returns inside the try still return it.
        List<_AWCGAIBasicTarInfo> list = _battleMgr.popAITarList();
      
        try
        {
            effectData.aiTarFunc.selectEffectTar( targetRoot,target, effectData.tarCount, _timeline, list );
            if ( null == list )
            {
                return;
            }
            // When the source actor cannot be resolved, the caster is used both for the spawn
            // position and as the bullet's source actor.
            WCGActorLogic srcTarget = WCGBattleCommon.GetTarget( _caster, _target, effectData.bulletSrcTarType );

            DLMapPos srcPos = (srcTarget == null ? _caster.CenterPos : srcTarget.CenterPos);

            _AWCGAIBasicTarInfo tmpTarget = null;
            for ( int i = 0; i < list.Count; i++ )
            {
                tmpTarget = list[i];
                if ( tmpTarget == null )
                {
                    continue;
                }
                // _effectTarget is passed through to every bullet unchanged, while the target
                // differs per list entry.
                _battleMgr.CreateBullet(effectData.bulletRef, _effectTarget , tmpTarget , srcPos, (srcTarget == null ? _caster : srcTarget), _timeline);
            }

        } 
        finally
        {
            _battleMgr.pushBackAITarList( list );
        }

        
	}
}
