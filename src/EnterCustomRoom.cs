/// <summary>
/// Handles the enter-custom-room step by sending a create-custom-team request for the step's
/// dungeon id, the same request EnterCustomReady sends. Info of any other effect class is ignored.
/// </summary>
public class EnterCustomRoom : WCGTutorialEffectDealer
{
    public EnterCustomRoom()
    {
    }
    public override EWCGTutorialEffectType effectType
    {
        get
        {
            return EWCGTutorialEffectType.ENTER_CUSTOM_ROOM;
        }
    }
    //
    public override void DealTutorialEffect(_AWCGTutorialEffectInfo _effectInfo, long _timeline)
    {
        WCGTutorialEffectTutorialEnterCustomRoom _effect = _effectInfo as WCGTutorialEffectTutorialEnterCustomRoom;
        if (_effect == null)
        {
            return;
        }
        //
        WCGSingleton<WCGCustomBattleProtocolMgr>.instance.sendCreatCustomTeamMsg(_effect.dungeonId);
    }
}
