/*
 * Handles the AI trigger that marks a tutorial as finished, by sending its tutorialId as a
 * SET_TUTORIAL_DONE window message.
 */
using System;
using GarvaFen;

public class WCGAITriggerDealerSetTutorialDone : AITriggerDealer
{
  public WCGAITriggerDealerSetTutorialDone()
  {
  }

  public override EWCGAITriggerType TriggerType
  {
    get
    {
      return EWCGAITriggerType.SET_TUTORIAL_DONE;
    }
  }

  public override void dealTrigger(WCGActorLogic _actor, _AWCGBasicAITrigger _trigger, long _timeline)
  {
    WCGAITriggerSetTutorialDone triggerSetTutorialDone = _trigger as WCGAITriggerSetTutorialDone;
    // Triggers of any other type are ignored.
    if (triggerSetTutorialDone == null)
      return;
    // The message is not sent inline. The send is wrapped in a task handed to ALMonoTaskMgr.
    ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(new Action(() =>
    {
      WinMsg.SendMsg(WinMsgType.SET_TUTORIAL_DONE, new object[1]
      {
        (object) triggerSetTutorialDone.tutorialId
      });
    })));
  }
}
