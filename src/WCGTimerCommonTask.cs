/// <summary>
/// Runs an action repeatedly through ALMonoTaskMgr. Each deal calls the action and re-adds the task
/// with the stored delay, until setDisable or a null action stops the cycle.
/// </summary>
public class WCGTimerCommonTask : GarvaFen._IALBaseMonoTask
{
   private bool _m_bIsEnable;

   private System.Action _m_dAction;

   private float _m_fTimer;

   public WCGTimerCommonTask(System.Action _action, float _timer)
   {
      _m_bIsEnable = true;
      _m_dAction = _action;
      _m_fTimer = _timer;
   }

   public static WCGTimerCommonTask startTask(System.Action _action, float _timer)
   {
      WCGTimerCommonTask cmTask = new WCGTimerCommonTask(_action, _timer);
      cmTask.start();
      return cmTask;
   }

   /// <summary>
   /// Unlike startByTimer, this adds the task without the stored delay; startTask uses it.
   /// </summary>
   public void start()
   {
      GarvaFen.ALMonoTaskMgr.instance.addMonoTask(this);
   }

   public void startByTimer()
   {
      GarvaFen.ALMonoTaskMgr.instance.addMonoTask(this, _m_fTimer);
   }

   public void setDisable()
   {
      _m_bIsEnable = false;
   }

   public void deal()
   {
      // A disabled task returns before re-adding itself, which ends the repetition.
      if (!_m_bIsEnable) return;
      if (_m_dAction == null) return;

      _m_dAction();
      GarvaFen.ALMonoTaskMgr.instance.addMonoTask(this, _m_fTimer);
   }
}
