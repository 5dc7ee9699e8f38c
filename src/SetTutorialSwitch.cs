/// <summary>
/// Switches the UI to the step's stage and, inside the switchStage callback, to the step's scene
/// and view. The scene switch therefore runs only when switchStage invokes that callback.
/// </summary>
public class SetTutorialSwitch : WCGTutorialEffectDealer
{
    public SetTutorialSwitch()
    {
    }
    public override EWCGTutorialEffectType effectType
    {
        get
        {
            return EWCGTutorialEffectType.SWITCH_STAGE_SCENE;
        }
    }
    //
    public override void DealTutorialEffect(_AWCGTutorialEffectInfo _effectInfo, long _timeline)
    {
        WCGTutorialEffectSetTutorialSwitch effectInfo = _effectInfo as WCGTutorialEffectSetTutorialSwitch;

        WCGGUICommon.switchStage(effectInfo.stageType, delegate ()
        {
            WCGGUICommon.switchScene(effectInfo.sceneType, effectInfo.viewType);
        }
        );
    }
}
