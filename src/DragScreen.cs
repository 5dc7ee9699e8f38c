/*
 * Moves a tutorial-driven camera drag, feeding the OP_BTN input's current screen position and
 * operation serial to ChangeMousePos on the same camera that BeginDragScreen and DragScreenEnd
 * drive.
 */
using GarvaFen;

public class DragScreen : WCGTutorialEffectDealer
{
    public override EWCGTutorialEffectType effectType { get { return EWCGTutorialEffectType.DRAG_SCREEN; } }

    public override void DealTutorialEffect(_AWCGTutorialEffectInfo _effectInfo, WCGPlayerVariableVarInfo _varVariableInfo, long _timeline)
    {
        WCGSingleton<WCGBattleCameraControl>.instance.ChangeMousePos(ALInputControl.instance.getBtnUnityPos(EALGUIOpButtonType.OP_BTN), ALInputControl.instance.getOpSerialize(EALGUIOpButtonType.OP_BTN));
    }
}
