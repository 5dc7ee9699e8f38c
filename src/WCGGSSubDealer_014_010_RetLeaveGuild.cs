/*
 * Shows a translated tip when the leave-guild reply carries a nonzero error code. A zero code or a
 * null reply returns with no other effect, and no window message is raised.
 */
using ZALSALIO.p014_GuildOp;

/// <summary>
/// 协议处理类
/// </summary>
public class WCGGSSubDealer_014_010_RetLeaveGuild : WCGSubDealer<ZALSALIO_014_010_RetLeaveGuild>
{
    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO_014_010_RetLeaveGuild _msg)
    {
        if (_msg == null) return;

        if (_msg.getErrCode() != 0)
        {
            // 离开公会失败
            WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage(string.Format("#*guild_op_error_{0}", _msg.getErrCode())));
            return;
        }
    }
}
