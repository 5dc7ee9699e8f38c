/*
 * A nonzero error code in the donation-log reply shows the translated "#*guild_op_error_" text and
 * returns. Code 0 passes the reply's donate list to the guild manager's onRetGuildDonateLogList.
 */
using ZALSALIO.p014_GuildOp;

/// <summary>
/// 协议处理类
/// </summary>
public class WCGGSSubDealer_014_032_RetGuildDonateLogList : WCGSubDealer<ZALSALIO_014_032_RetGuildDonateLogList>
{
    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO_014_032_RetGuildDonateLogList _msg)
    {
        if (_msg == null) return;

        if (_msg.getErrCode() != 0)
        {
            // 公会捐献操作失败
            WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage(string.Format("#*guild_op_error_{0}", _msg.getErrCode())));
            return;
        }

        // 刷新捐赠记录
        WCGSingleton<WCGGuildMgr>.instance.onRetGuildDonateLogList(_msg.getGuildDonateList());
    }
}
