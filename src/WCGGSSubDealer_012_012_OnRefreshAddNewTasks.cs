/*
 * Passes the task refs newly added by a refresh to the task manager's new-task notice handler. A
 * null message is dropped before any manager call.
 */
using ALBasicProtocolPack;
using ZALSALIO.p012_TaskOp;

public class WCGGSSubDealer_012_012_OnRefreshAddNewTasks : WCGSubDealer<ZALSALIO_012_012_OnRefreshAddNewTasks>
{
    public WCGGSSubDealer_012_012_OnRefreshAddNewTasks()
    {
    }

    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO_012_012_OnRefreshAddNewTasks _msg)
    {
        if (_msg == null)
        {
            return;
        }
        WCGSingleton<WCGTaskMgr>.instance.onAddNewTaskNotice(_msg.getTaskRefs());
    }
}
