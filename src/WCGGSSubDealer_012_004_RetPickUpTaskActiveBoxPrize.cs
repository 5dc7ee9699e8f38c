/*
 * Handles the reply to claiming a task active-box prize. A nonzero error shows a dialog whose text
 * key carries the code; on success, the task manager is told which box id was claimed.
 */
using ALBasicProtocolPack;
using ZALSALIO.p012_TaskOp;

public class WCGGSSubDealer_012_004_RetPickUpTaskActiveBoxPrize : WCGSubDealer<ZALSALIO_012_004_RetPickUpTaskActiveBoxPrize>
{
    public WCGGSSubDealer_012_004_RetPickUpTaskActiveBoxPrize()
    {
    }

    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO_012_004_RetPickUpTaskActiveBoxPrize _msg)
    {
        if (_msg == null)
        {
            return;
        }
        if (_msg.getErrCode() != 0)
        {
            WCGPMesMgr.instance.showOneBtnMes(WCGSingleton<WCGTextTranslate>.instance.getLanguage(string.Format("#*pick_up_task_active_box_faild_{0}", _msg.getErrCode())), WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*ok"), null);
            return;
        }
        // Only a zero code reaches this line, so the success flag passed here is always true.
        WCGSingleton<WCGTaskMgr>.instance.onRetPickUpTaskActiveBoxPrize((int)_msg.getBoxId(), _msg.getErrCode() == 0);
    }
}
