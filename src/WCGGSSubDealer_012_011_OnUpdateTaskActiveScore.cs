/*
 * Handles an activity-score push by passing its daily value and then its weekly value to the task
 * manager. A null message is ignored, and nothing else changes here.
 */
using ZALSALIO;
using ZALSALIO.p012_TaskOp;

/**
 * @brief 日常/周活跃度刷新
 */
public class WCGGSSubDealer_012_011_OnUpdateTaskActiveScore : WCGSubDealer<ZALSALIO_012_011_OnUpdateTaskActiveScore>
{
    //  构 造 & 解 构 ============================================
    public WCGGSSubDealer_012_011_OnUpdateTaskActiveScore()
    {

    }

    //  逻 辑 =====================================================
    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO_012_011_OnUpdateTaskActiveScore _msg)
    {
        if (_msg == null)
        {
            return;
        }
        //  执 行 ---
        WCGSingleton<WCGTaskMgr>.instance.onRetUpdateTaskActiveScore(_msg.getDayActive(), _msg.getWeekActive());
    }
}
