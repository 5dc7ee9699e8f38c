/// <summary>
/// Moves the battle camera to the step's target position through MoveFocuUniform. As in
/// MoveFocusImmediately, addDragOpSerialize is called before the move.
/// </summary>
public class MoveFocus : WCGTutorialEffectDealer
{
    public MoveFocus()
    {

    }
    public override EWCGTutorialEffectType effectType
    {
        get
        {
            return EWCGTutorialEffectType.MOVE_FOCUS;
        }
    }
    //
    public override void DealTutorialEffect(_AWCGTutorialEffectInfo _effectInfo, long _timeline)
    {
        WCGTutorialEffectMoveFocus _focus = _effectInfo as WCGTutorialEffectMoveFocus;

        WCGSingleton<WCGBattleCameraControl>.instance.addDragOpSerialize();
        WCGSingleton<WCGBattleCameraControl>.instance.MoveFocuUniform(_focus.TargetVector);
    }
}
