/*
 * Ends a tutorial-driven camera drag by calling onDragEnd on the battle camera singleton. The
 * effect data is not read.
 */
using UnityEngine;

public class DragScreenEnd: WCGTutorialEffectDealer
{
    public override EWCGTutorialEffectType effectType { get { return EWCGTutorialEffectType.DEAG_SCREEN_END; } }

    public override void DealTutorialEffect(_AWCGTutorialEffectInfo _effectInfo, WCGPlayerVariableVarInfo _varVariableInfo, long _timeline)
    {
        WCGSingleton<WCGBattleCameraControl>.instance.onDragEnd();
    }
}
