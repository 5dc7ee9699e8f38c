/*
 * Handles a task update push by passing the message's task info to the task manager; a null
 * message is dropped and nothing else changes here.
 */
using ZALSALIO;
using ZALSALIO.p012_TaskOp;

/**
 * @brief 新增/刷新任务
 */
public class WCGGSSubDealer_012_010_OnUpdateTask : WCGSubDealer<ZALSALIO_012_010_OnUpdateTask>
{
    //  构 造 & 解 构 ============================================
    public WCGGSSubDealer_012_010_OnUpdateTask()
    {

    }

    //  逻 辑 =====================================================
    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO_012_010_OnUpdateTask _msg)
    {
        if (_msg == null)
        {
            return;
        }
        //  执 行 ---

        WCGSingleton<WCGTaskMgr>.instance.onUpdateTask(_msg.getTaskInfo());
    }
}
