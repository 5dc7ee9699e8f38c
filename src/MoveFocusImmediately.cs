/*
 * Sets the battle camera's view straight to the step's target position, then reports completion.
 * The report is queued as a mono task rather than sent inline. The tutorial controller therefore
 * receives MOVE_FOCUS_DONE only when the task manager runs that task, after this dealer has
 * returned.
 */
using GarvaFen;

public class MoveFocusImmediately : WCGTutorialEffectDealer
{
    public MoveFocusImmediately()
    {

    }
    public override EWCGTutorialEffectType effectType
    {
        get
        {
            return EWCGTutorialEffectType.SWITCH_FOCUS_IMMEDIATELY;
        }
    }
    //
    public override void DealTutorialEffect(_AWCGTutorialEffectInfo _effectInfo, long _timeline)
    {
        WCGTutorialEffectMoveFocusImmediately _focus = _effectInfo as WCGTutorialEffectMoveFocusImmediately;

        WCGSingleton<WCGBattleCameraControl>.instance.addDragOpSerialize();
        WCGSingleton<WCGBattleCameraControl>.instance.setViewWorld(_focus.TargetVector);

        ALMonoTaskMgr.instance.addMonoTask(
            new ALCommonActionMonoTask(
                delegate()
                {
                    WinMsg.SendMsg(WinMsgType.CONTROL_TUROTIAL_SETP, EWCGTutorialTriggerType.MOVE_FOCUS_DONE);
                }
            )
        );
    }
}
