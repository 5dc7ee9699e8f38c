/*
 * Position effect that knocks the caster toward a target map point. It first snaps the point to a
 * takeable expanded point for the caster's move type and the effect weight. It then asks the map
 * for a push destination and a path, and moves the caster along that path over moveTimeMS.
 */
using System.Collections.Generic;

//时空陆地

public class PosEffectTimeLandDeal : WCGPosEffectDealer
{
    public PosEffectTimeLandDeal()
		:base()
	{
	}
	
	public override EWCGPosEffectType effectType
	{
		get
		{
			return EWCGPosEffectType.TIME_LAND;
		}
	}

    public override void DealPosEffect(WCGBattleMgr _battleMgr, WCGActorLogic _caster, DLMapPos _targetPos, _AWCGPosEffectInfo _effectInfo, bool _statistics, WCGEffectVariableInfo _variableInfo, long _timeline)
	{ 
        WCGPosEffectTimeLand posEffectData = _effectInfo as WCGPosEffectTimeLand;

        DLMapPos targetPos = WCGSingleton<WCGBattleMapExpandFieldDealer>.instance.tryGetTakeAbleExpandPoint( _battleMgr.Map, _targetPos.x, _targetPos.z, _caster.ActorRef.move_type, posEffectData.weight, -1 );
        // If no takeable point exists near the target position, the caster does not move.
        if ( targetPos == null )
        {
            return;
        }

        // The path list is borrowed from the battle manager's pool. The finally block hands it
        // back on every exit, including the early return when no destination is found.
        List<WCGPointInfo> _outPathPointList = _battleMgr.popNewPointList();
        
        try
        {
            float outCenterDis;
            DLMapPos pos = WCGSingleton<WCGBattleMapExpandFieldDealer>.instance.CenterPushActorDisFromCenter( _AWCGGStageBattle.instance.BattleMgr.Map, targetPos, _caster, posEffectData.weight, 0, int.MaxValue, _outPathPointList,out outCenterDis );

            if ( object.ReferenceEquals( null, pos ) )
            {
                return;
            }

            _caster.KnockTo( pos, _outPathPointList, posEffectData.moveTimeMS, _timeline );
        }
        finally 
        {
            _battleMgr.pushBackPointList( _outPathPointList );
        }
	}
}
