/// <summary>
/// Marks a tutorial as finished by sending a SET_TUTORIAL_DONE window message that carries the
/// step's tutorial id in an object array. Info of any other effect class sends nothing.
/// </summary>
public class SetTutorialDone : WCGTutorialEffectDealer
{
    public SetTutorialDone()
    {
    }
    public override EWCGTutorialEffectType effectType
    {
        get
        {
            return EWCGTutorialEffectType.SET_TUTORIAL_DONE;
        }
    }
    //
    public override void DealTutorialEffect(_AWCGTutorialEffectInfo _effectInfo, long _timeline)
    {
        WCGTutorialEffectSetTutorialDone tutorialDone = _effectInfo as WCGTutorialEffectSetTutorialDone;

        if (tutorialDone!=null)
        {
            WinMsg.SendMsg(WinMsgType.SET_TUTORIAL_DONE, new System.Object[] { tutorialDone.tutorialId });
        }
    }
}
