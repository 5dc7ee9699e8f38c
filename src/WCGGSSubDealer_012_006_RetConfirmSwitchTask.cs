/*
 * Handles the reply confirming a task switch. Errors show the same code-keyed task failure dialog
 * as the switch reply. On success, the source and the target task instance ids are broadcast, in
 * that order, as a confirm-switch notice.
 */
using ALBasicProtocolPack;
using ZALSALIO.p012_TaskOp;

public class WCGGSSubDealer_012_006_RetConfirmSwitchTask : WCGSubDealer<ZALSALIO_012_006_RetConfirmSwitchTask>
{
    public WCGGSSubDealer_012_006_RetConfirmSwitchTask()
    {
    }

    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO_012_006_RetConfirmSwitchTask _msg)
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
        WinMsg.SendMsg(WinMsgType.ON_CONFIRM_SWITCH_TASK, new object[] { _msg.getFromTaskInstaceId(), _msg.getToTaskInstaceId() });
    }
}
