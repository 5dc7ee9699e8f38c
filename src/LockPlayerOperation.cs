/// <summary>
/// Locks player input for a tutorial step. It replaces the input listener's current input with a
/// new lock-control listener and sets the battle mini-map's operation lock.
/// </summary>
public class LockPlayerOperation : WCGTutorialEffectDealer
{
    public LockPlayerOperation()
    {
    }
    public override EWCGTutorialEffectType effectType
    {
        get
        {
            return EWCGTutorialEffectType.LOCK_PLAYER_OPERATION;
        }
    }
    //
    public override void DealTutorialEffect(_AWCGTutorialEffectInfo _effectInfo, long _timeline)
    {
        WCGSingleton<WCGInputListener>.instance.currentInput = new WCGLockControllInputListener();

        WCGGGUIWndBattle.instance.miniMap.LockOperation = true;
    }
}
