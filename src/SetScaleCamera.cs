/*
 * Applies a tutorial step that sets the battle camera's scale to the value configured in the
 * effect, through the camera control singleton.
 */
using UnityEngine;

public class SetScaleCamera : WCGTutorialEffectDealer
{
    public override EWCGTutorialEffectType effectType { get { return EWCGTutorialEffectType.SCALE_CAMERA; } }

    public override void DealTutorialEffect(_AWCGTutorialEffectInfo _effectInfo, WCGPlayerVariableVarInfo _varVariableInfo, long _timeline)
    {
        WCGTutorialEffectSetScaleCamera workObj = _effectInfo as WCGTutorialEffectSetScaleCamera;
        WCGSingleton<WCGBattleCameraControl>.instance.setCameraScale(workObj.Scale);
    }
}
