/*
 * Tells the task manager to remove the task whose instance id the message gives. The id is cast to
 * int to match the manager's parameter.
 */
using ALBasicProtocolPack;
using ZALSALIO.p012_TaskOp;

public class WCGGSSubDealer_012_014_OnTaskRemoved : WCGSubDealer<ZALSALIO_012_014_OnTaskRemoved>
{
    public WCGGSSubDealer_012_014_OnTaskRemoved()
    {
    }

    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO_012_014_OnTaskRemoved _msg)
    {
        if (_msg == null)
        {
            return;
        }
        WCGSingleton<WCGTaskMgr>.instance.onTaskRemoved((int)_msg.getInstanceId());
    }
}
