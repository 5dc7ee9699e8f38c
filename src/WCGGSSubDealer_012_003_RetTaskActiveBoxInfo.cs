/*
 * Passes the task active-box info reply to the task manager. It then marks one more step done on
 * the player-info step counter, as the task list reply does.
 */
using ALBasicProtocolPack;
using ZALSALIO.p012_TaskOp;

public class WCGGSSubDealer_012_003_RetTaskActiveBoxInfo : WCGSubDealer<ZALSALIO_012_003_RetTaskActiveBoxInfo>
{
    public WCGGSSubDealer_012_003_RetTaskActiveBoxInfo()
    {
    }

    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO_012_003_RetTaskActiveBoxInfo _msg)
    {
        if (_msg == null)
        {
            return;
        }
        WCGSingleton<WCGTaskMgr>.instance.onRetTaskActiveBoxInfo(_msg);
        WCGGSClientListener.instance.reqPlayerInfoStepCounter.addDoneStepCount();
    }
}
