/// <summary>
/// Handles the enter-PVE-level step by sending a level request for the step's PVE level id to the
/// PVE info manager. If the info is not a level-entry effect, nothing is sent.
/// </summary>
public class EnterPVELevel : WCGTutorialEffectDealer
{
    public EnterPVELevel()
    {
    }
    public override EWCGTutorialEffectType effectType
    {
        get
        {
            return EWCGTutorialEffectType.ENTER_PVE_LEVEL;
        }
    }
    //
    public override void DealTutorialEffect(_AWCGTutorialEffectInfo _effectInfo, long _timeline)
    {
        WCGTutorialEffectEnterLevel enterLevel = _effectInfo as WCGTutorialEffectEnterLevel;
        if (enterLevel==null)
        {
            return;
        }
        //
        WCGSingleton<WCGPVEInfoMgr>.instance.sendLevelReq(enterLevel.pveLevelId);
    }
}
