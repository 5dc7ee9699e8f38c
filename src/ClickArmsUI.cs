/// <summary>
/// Simulates a tutorial click on an arms item by finding the battle bar item that matches the
/// configured actor id and making it the selected actor.
/// </summary>
public class ClickArmsUI: WCGTutorialEffectDealer
{
    public override EWCGTutorialEffectType effectType { get { return EWCGTutorialEffectType.CLICK_ARMS_UI; } }

    public override void DealTutorialEffect(_AWCGTutorialEffectInfo _effectInfo, WCGPlayerVariableVarInfo _varVariableInfo, long _timeline)
    {
        WCGTutorialEffectClickArmsUI workObj = _effectInfo as WCGTutorialEffectClickArmsUI;
        WCGGGUIWndBattleBar.instance.setSelectActor(WCGGGUIWndBattleBar.instance.ArmsSubWnd.getItemWithActorRef(workObj.ActorID));
    }
}
