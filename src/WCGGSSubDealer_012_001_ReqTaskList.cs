/*
 * Handles the task-list reply. A null message is ignored; otherwise the message goes to the task
 * manager, and then one finished step is counted on the client listener's player-info request
 * counter.
 */
using ZALSALIO;
using ZALSALIO.p012_TaskOp;

/**
 * @brief 任务响应列表回包 （响应）
 */
public class WCGGSSubDealer_012_001_ReqTaskList : WCGSubDealer<ZALSALIO_012_001_RetTaskList>
{
    //  构 造 & 解 构 ============================================
    public WCGGSSubDealer_012_001_ReqTaskList()
    {

    }

    //  逻 辑 =====================================================
    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO_012_001_RetTaskList _msg)
    {
        if (_msg == null)
        {
            return;
        }
        //  执 行 ---

        WCGSingleton<WCGTaskMgr>.instance.onRetTaskList(_msg);
        WCGGSClientListener.instance.reqPlayerInfoStepCounter.addDoneStepCount();
    }
}
