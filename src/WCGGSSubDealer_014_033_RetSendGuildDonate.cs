/*
 * Handles the send-donation-request reply. Failure shows the error tip, while success shows a
 * fixed success tip, stores the server's remaining seconds as the request cooldown and raises
 * ON_SEND_GUILD_DONATE_REQ.
 */
using ZALSALIO.p014_GuildOp;

/// <summary>
/// 协议处理类
/// </summary>
public class WCGGSSubDealer_014_033_RetSendGuildDonate : WCGSubDealer<ZALSALIO_014_033_RetSendGuildDonate>
{
    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO_014_033_RetSendGuildDonate _msg)
    {
        if (_msg == null) return;

        if (_msg.getErrCode() != 0)
        {
            // 公会捐献操作失败
            WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage(string.Format("#*guild_op_error_{0}", _msg.getErrCode())));
            return;
        }

        // 发送捐赠请求成功
        WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*send_donate_req_success"));
        // The cooldown is set before the message below, so it is already in place when that
        // message is raised.
        WCGSingleton<WCGGuildMgr>.instance.setGuildSendDonateReqCD(_msg.getNextDonateReqRemainSec());

        // 发送捐赠请求成功
        WinMsg.SendMsg(WinMsgType.ON_SEND_GUILD_DONATE_REQ);
    }
}
