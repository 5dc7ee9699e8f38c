/// <summary>
/// Handles the play-sound position effect by casting the effect info to its sound form and starting
/// that sound at the target map position, converted to a world vector through the battle map.
/// </summary>
public class PosEffectPlaySfxDeal : WCGPosEffectDealer
{
    public PosEffectPlaySfxDeal() 
    {

    }
	public override EWCGPosEffectType effectType
	{
		get { return EWCGPosEffectType.PLAY_SFX; }
	}
	public override void DealPosEffect(WCGBattleMgr _battleMgr, WCGActorLogic _caster, DLMapPos _targetPos, _AWCGPosEffectInfo _effectInfo, bool _statistics, WCGEffectVariableInfo _variableInfo, long _timeline)
	{
        WCGPosEffectPlaySfx info = _effectInfo as WCGPosEffectPlaySfx;
        WCGPlayTimerSfxMonoTask.dealAction(_targetPos.ToVector3(_battleMgr.Map), info.SfxID);
	}
}
