/*
 * Hands the info of a single newly added task to the task manager's add handler; a null message is
 * ignored.
 */
using ALBasicProtocolPack;
using ZALSALIO.p012_TaskOp;

public class WCGGSSubDealer_012_013_OnTaskAdd : WCGSubDealer<ZALSALIO_012_013_OnTaskAdded>
{
    public WCGGSSubDealer_012_013_OnTaskAdd()
    {
    }

    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO_012_013_OnTaskAdded _msg)
    {
        if (_msg == null)
        {
            return;
        }
        WCGSingleton<WCGTaskMgr>.instance.onNewTaskAdd(_msg.getTaskInfo());
    }
}
