/*
 * Handles the RetPickUpTaskPrize reply. A null message is ignored, and a non-zero error code shows
 * a localized one-button failure message. A zero error code needs no further action here.
 */
using ZALSALIO;
using ZALSALIO.p012_TaskOp;

/**
 * @brief 拾取任务奖励 （响应）
 */
public class WCGGSSubDealer_012_002_ReqPickUpTaskPrize : WCGSubDealer<ZALSALIO_012_002_RetPickUpTaskPrize>
{

    //  构 造 & 解 构 ============================================
    public WCGGSSubDealer_012_002_ReqPickUpTaskPrize()
    {

    }

    //  逻 辑 =====================================================
    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO_012_002_RetPickUpTaskPrize _msg)
    {
        if (_msg == null)
        {
            return;
        }
        //  执 行 ---

        if (_msg.getErrCode() != 0)
        {
            // Any non-zero error code takes this path; the message does not depend on which code
            // was returned.
            WCGPMesMgr.instance.showOneBtnMes(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*receive_reward_fail"), 
                                            WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*comfirm"));
            return;
        }
    }
}
