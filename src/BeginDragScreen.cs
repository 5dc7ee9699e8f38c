/*
 * Starts a camera drag for a tutorial step by passing the current screen position and operation
 * serial of the OP_BTN input to the battle camera's RecordBegin.
 */
using GarvaFen;

public class BeginDragScreen: WCGTutorialEffectDealer
{
    public override EWCGTutorialEffectType effectType { get { return EWCGTutorialEffectType.BEGIN_DRAG_SCREEN; } }

    public override void DealTutorialEffect(_AWCGTutorialEffectInfo _effectInfo, WCGPlayerVariableVarInfo _varVariableInfo, long _timeline)
    {
        WCGSingleton<WCGBattleCameraControl>.instance.RecordBegin(ALInputControl.instance.getBtnUnityPos(EALGUIOpButtonType.OP_BTN), ALInputControl.instance.getOpSerialize(EALGUIOpButtonType.OP_BTN));
    }
}
