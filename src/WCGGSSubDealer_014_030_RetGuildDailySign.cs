/*
 * Handles the daily sign-in reply. A failure shows the error tip and raises ON_GUILD_DAILY_SIGN,
 * while success marks the current guild as signed using the server's seconds until the next
 * sign-in.
 */
using ZALSALIO.p014_GuildOp;

/// <summary>
/// 协议处理类
/// </summary>
public class WCGGSSubDealer_014_030_RetGuildDailySign : WCGSubDealer<ZALSALIO_014_030_RetGuildDailySign>
{
    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO_014_030_RetGuildDailySign _msg)
    {
        if (_msg == null) return;

        if (_msg.getErrCode() != 0)
        {
            // 公会签到失败
            WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage(string.Format("#*guild_op_error_{0}", _msg.getErrCode())));

            WinMsg.SendMsg(WinMsgType.ON_GUILD_DAILY_SIGN);
            return;
        }

        // With no guild, a successful reply changes nothing.
        if (WCGSingleton<WCGGuildMgr>.instance.HasGuild())
        {
            WCGSingleton<WCGGuildMgr>.instance.guild.setDailySignState(true, _msg.getNextSignRemainSec());
        }
    }
}
