/*
 * Updates one task's counter. The instance id, cast to int, picks the task in the task manager,
 * and the new counter value is passed along with it.
 */
using ALBasicProtocolPack;
using ZALSALIO.p012_TaskOp;

public class WCGGSSubDealer_012_015_OnTaskCounterChged : WCGSubDealer<ZALSALIO_012_015_OnTaskCounterChged>
{
    public WCGGSSubDealer_012_015_OnTaskCounterChged()
    {
    }

    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO_012_015_OnTaskCounterChged _msg)
    {
        if (_msg == null)
        {
            return;
        }
        WCGSingleton<WCGTaskMgr>.instance.onTaskCounterChged((int)_msg.getInstanceId(), _msg.getNewCounter());
    }
}
