/*
 * Updates the task manager with the new active fetch count from the message. Unlike the reply
 * dealers, this message carries no error code to check.
 */
using ALBasicProtocolPack;
using ZALSALIO.p012_TaskOp;

public class WCGGSSubDealer_012_010_OnTaskActiveFetchNumUpdated : WCGSubDealer<ZALSALIO_012_010_OnTaskActiveFetchNumUpdated>
{
    public WCGGSSubDealer_012_010_OnTaskActiveFetchNumUpdated()
    {
    }

    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO_012_010_OnTaskActiveFetchNumUpdated _msg)
    {
        if (_msg == null)
        {
            return;
        }
        WCGSingleton<WCGTaskMgr>.instance.onTaskActiveFetchNumUpdated(_msg.getNewNum());
    }
}
