/*
 * Handles the do-donation reply only on failure, where the error code becomes a translated tip. A
 * zero code returns without raising a message or changing state here.
 */
using ZALSALIO.p014_GuildOp;

/// <summary>
/// 协议处理类
/// </summary>
public class WCGGSSubDealer_014_034_RetDoGuildDonate : WCGSubDealer<ZALSALIO_014_034_RetDoGuildDonate>
{
    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO_014_034_RetDoGuildDonate _msg)
    {
        if (_msg == null) return;

        if (_msg.getErrCode() != 0)
        {
            // 公会捐献操作失败
            WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage(string.Format("#*guild_op_error_{0}", _msg.getErrCode())));
            return;
        }
    }
}
