/*
 * Acts on a transfer-master reply only when it failed. A nonzero error code is turned into the key
 * "#*guild_op_error_" plus that code and shown as a tip, while success sends nothing.
 */
using ZALSALIO.p014_GuildOp;

/// <summary>
/// 协议处理类
/// </summary>
public class WCGGSSubDealer_014_009_RetTransferGuildMaster : WCGSubDealer<ZALSALIO_014_009_RetTransferGuildMaster>
{
    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO_014_009_RetTransferGuildMaster _msg)
    {
        if (_msg == null) return;

        if (_msg.getErrCode() != 0)
        {
            // 转移会长失败
            WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage(string.Format("#*guild_op_error_{0}", _msg.getErrCode())));
            return;
        }
    }
}
