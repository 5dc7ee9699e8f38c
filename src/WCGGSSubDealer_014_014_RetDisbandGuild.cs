/*
 * Disband-guild replies matter here only on failure, where the error code selects a translated
 * tip. A zero code returns without raising any message or changing guild state here.
 */
using ZALSALIO.p014_GuildOp;

/// <summary>
/// 协议处理类
/// </summary>
public class WCGGSSubDealer_014_014_RetDisbandGuild : WCGSubDealer<ZALSALIO_014_014_RetDisbandGuild>
{
    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO_014_014_RetDisbandGuild _msg)
    {
        if (_msg == null) return;

        if (_msg.getErrCode() != 0)
        {
            // 解散公会失败
            WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage(string.Format("#*guild_op_error_{0}", _msg.getErrCode())));
            return;
        }
    }
}
