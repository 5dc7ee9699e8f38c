/*
 * Refreshes the donation-request list in the guild manager when the reply's error code is 0. Any
 * other code shows the translated tip and returns before the list is read.
 */
using ZALSALIO.p014_GuildOp;

/// <summary>
/// 协议处理类
/// </summary>
public class WCGGSSubDealer_014_031_RetGuildReqDonateList : WCGSubDealer<ZALSALIO_014_031_RetGuildReqDonateList>
{
    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO_014_031_RetGuildReqDonateList _msg)
    {
        if (_msg == null) return;

        if (_msg.getErrCode() != 0)
        {
            // 公会捐献操作失败
            WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage(string.Format("#*guild_op_error_{0}", _msg.getErrCode())));
            return;
        }

        // 刷新捐赠请求
        WCGSingleton<WCGGuildMgr>.instance.onRetGuildReqDonateList(_msg.getGuildReqDonateList());
    }
}
