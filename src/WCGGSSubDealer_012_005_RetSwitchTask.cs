/*
 * Handles the reply to a task switch request. A nonzero error shows a dialog keyed by the code,
 * such as "#*task_op_fail_2" for code 2; a zero code needs no action here.
 */
using ALBasicProtocolPack;
using ZALSALIO.p012_TaskOp;

public class WCGGSSubDealer_012_005_RetSwitchTask : WCGSubDealer<ZALSALIO_012_005_RetSwitchTask>
{
    public WCGGSSubDealer_012_005_RetSwitchTask()
    {
    }

    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO_012_005_RetSwitchTask _msg)
    {
        if (_msg == null)
        {
            return;
        }
        if (_msg.getErrCode() != 0)
        {
            WCGPMesMgr.instance.showOneBtnMes(WCGSingleton<WCGTextTranslate>.instance.getLanguage(string.Format("#*task_op_fail_{0}", _msg.getErrCode())), WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*comfirm"), null);
            return;
        }
    }
}
