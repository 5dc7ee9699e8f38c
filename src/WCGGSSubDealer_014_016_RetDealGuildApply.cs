/*
 * When handling a guild application fails, the reply's error code is formatted into a
 * "#*guild_op_error_" key and its translation is shown. A zero code ends with no effect.
 */
using ZALSALIO.p014_GuildOp;

/// <summary>
/// 协议处理类
/// </summary>
public class WCGGSSubDealer_014_016_RetDealGuildApply : WCGSubDealer<ZALSALIO_014_016_RetDealGuildApply>
{
    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO_014_016_RetDealGuildApply _msg)
    {
        if (_msg == null) return;

        if (_msg.getErrCode() != 0)
        {
            // 执行申请操作失败
            WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage(string.Format("#*guild_op_error_{0}", _msg.getErrCode())));
            return;
        }
    }
}
