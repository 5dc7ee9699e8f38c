/// <summary>
/// Repeating task: each deal runs the action and then re-queues itself for the next frame, until
/// disabled. The frame twin of WCGTimerCommonTask.
/// </summary>
public class WCGFrameCommonTask : GarvaFen._IALBaseMonoTask
{
   private bool _m_bIsEnable;

   private System.Action _m_dAction;

   public WCGFrameCommonTask(System.Action _action)
   {
      _m_bIsEnable = true;
      _m_dAction = _action;
   }

   public static WCGFrameCommonTask startTask(System.Action _action)
   {
      WCGFrameCommonTask cmTask = new WCGFrameCommonTask(_action);
      cmTask.start();
      return cmTask;
   }

   public void start()
   {
      GarvaFen.ALMonoTaskMgr.instance.addNextFrameTask(this);
   }

   public void setDisable()
   {
      _m_bIsEnable = false;
   }

   public void deal()
   {
      if (!_m_bIsEnable) return;
      if (_m_dAction == null) return;

      _m_dAction();
      GarvaFen.ALMonoTaskMgr.instance.addNextFrameTask(this);
   }
}
