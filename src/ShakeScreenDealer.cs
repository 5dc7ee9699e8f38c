/*
 * Effect handler that starts a camera shake. It registers a shake controller whose radius is the
 * map's base shake radius scaled by RadiusRate.
 */
using GarvaFen;

public class ShakeScreenDealer : EffectDealer
{
    public ShakeScreenDealer()
        :base()
	{
	}

	
	public override EWCGEffectType effectType
	{
        get
        {
            return EWCGEffectType.SHAKE_SCREEN;
        }
	}

    public override void DealEffect(WCGBattleMgr _battleMgr, WCGActorLogic _caster, WCGActorLogic _target,
                                    WCGActorLogic effectTarget, _AWCGEffectInfo _effectInfo, bool _crit, bool _dodge,
                                    bool _statistics, WCGEffectVariableInfo _variableInfo, long _timeline)
    {
        WCGEffectShakeScreen effectData = _effectInfo as WCGEffectShakeScreen;

        // No shake starts without a battle manager, map data or battle stage, or when the stage
        // has not been entered yet.
        if ( _battleMgr == null
             || _battleMgr.MapRef == null 
             || _AWCGGStageBattle.instance == null
             || !_AWCGGStageBattle.instance.isEntered )
        {
            return;
        }

        // A zero map radius falls back to 1. So radius 0 with RadiusRate 0.5 shakes at 0.5, while
        // radius 2 with the same rate shakes at 1.
        float radius = (_battleMgr.MapRef.base_shake_radius == 0 ? 1 : _battleMgr.MapRef.base_shake_radius);

        WCGCameraController.instance.regExtraController( new WCGShakeCameraControl( radius * effectData.RadiusRate, effectData.Duration, effectData.FadeDuration ) );
    }
}
