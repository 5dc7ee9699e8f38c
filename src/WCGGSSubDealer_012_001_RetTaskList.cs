/*
 * Stores the task list reply in the task manager, then counts one finished step on the client
 * listener's player-info step counter. A null message counts nothing.
 */
using ALBasicProtocolPack;
using ZALSALIO.p012_TaskOp;

public class WCGGSSubDealer_012_001_RetTaskList : WCGSubDealer<ZALSALIO_012_001_RetTaskList>
{
    public WCGGSSubDealer_012_001_RetTaskList()
    {
    }

    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO_012_001_RetTaskList _msg)
    {
        if (_msg == null)
        {
            return;
        }
        WCGSingleton<WCGTaskMgr>.instance.onRetTaskList(_msg);
        WCGGSClientListener.instance.reqPlayerInfoStepCounter.addDoneStepCount();
    }
}
