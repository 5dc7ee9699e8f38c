/*
 * Handles the reply to claiming a task reward. Any nonzero error shows a localized failure dialog;
 * on success, the task instance id is broadcast so that listening UI can react.
 */
using ALBasicProtocolPack;
using ZALSALIO.p012_TaskOp;

public class WCGGSSubDealer_012_002_RetPickUpTaskPrize : WCGSubDealer<ZALSALIO_012_002_RetPickUpTaskPrize>
{
    public WCGGSSubDealer_012_002_RetPickUpTaskPrize()
    {
    }

    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO_012_002_RetPickUpTaskPrize _msg)
    {
        if (_msg == null)
        {
            return;
        }
        if (_msg.getErrCode() != 0)
        {
            // Unlike the other task error dialogs, this text does not vary with the error code.
            WCGPMesMgr.instance.showOneBtnMes(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*receive_reward_fail"), WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*comfirm"), null);
            return;
        }
        WinMsg.SendMsg(WinMsgType.ON_RET_PICK_UP_TASK_REWARD, new object[] { _msg.getTaskInstanceId() });
    }
}
