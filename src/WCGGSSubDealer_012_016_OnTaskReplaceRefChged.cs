/*
 * Tells the task manager that the ref a task would be replaced with has changed. It passes the
 * task's instance id, cast to int, and the new replacement ref id.
 */
using ALBasicProtocolPack;
using ZALSALIO.p012_TaskOp;

public class WCGGSSubDealer_012_016_OnTaskReplaceRefChged : WCGSubDealer<ZALSALIO_012_016_OnTaskReplaceRefChged>
{
    public WCGGSSubDealer_012_016_OnTaskReplaceRefChged()
    {
    }

    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO_012_016_OnTaskReplaceRefChged _msg)
    {
        if (_msg == null)
        {
            return;
        }
        WCGSingleton<WCGTaskMgr>.instance.onTaskReplaceRefChged((int)_msg.getInstanceId(), _msg.getToReplaceRefId());
    }
}
