/*
 * Stores the reply's remaining seconds as the task manager's remaining refresh time, then notifies
 * listeners. The store comes first, so any listener that reads the time sees the new value.
 */
using ALBasicProtocolPack;
using ZALSALIO.p012_TaskOp;

public class WCGGSSubDealer_012_007_ReqRefreshTask : WCGSubDealer<ZALSALIO_012_007_RetRefreshTask>
{
    public WCGGSSubDealer_012_007_ReqRefreshTask()
    {
    }

    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO_012_007_RetRefreshTask _msg)
    {
        if (_msg == null)
        {
            return;
        }
        WCGSingleton<WCGTaskMgr>.instance.setRemainRefreshTaskRefreshTime(_msg.getReaminSec());
        WinMsg.SendMsg(WinMsgType.ON_RET_REFRESH_TASK, new object[0]);
    }
}
