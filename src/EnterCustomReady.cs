/// <summary>
/// Handles the enter-custom-ready step by sending a create-custom-team request for the step's
/// dungeon id, the same request EnterCustomRoom sends. Info of any other effect class is ignored.
/// </summary>
public class EnterCustomReady : WCGTutorialEffectDealer
{
    public EnterCustomReady()
    {
    }
    public override EWCGTutorialEffectType effectType
    {
        get
        {
            return EWCGTutorialEffectType.ENTER_CUSTOM_READY;
        }
    }
    //
    public override void DealTutorialEffect(_AWCGTutorialEffectInfo _effectInfo, long _timeline)
    {
        WCGTutorialEffectTutorialEnterCustomReady _effect = _effectInfo as WCGTutorialEffectTutorialEnterCustomReady;
        if (_effect == null)
        {
            return;
        }

        WCGSingleton<WCGCustomBattleProtocolMgr>.instance.sendCreatCustomTeamMsg(_effect.dungeonId); 
    }
}
