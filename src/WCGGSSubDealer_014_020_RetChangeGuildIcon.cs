/*
 * Reports the result of a guild icon change. ON_GUILD_ICON_CHANGE goes out with true for error
 * code 0 and false otherwise, and a failure also shows its translated error text.
 */
using ZALSALIO.p014_GuildOp;

/// <summary>
/// 协议处理类
/// </summary>
public class WCGGSSubDealer_014_020_RetChangeGuildIcon : WCGSubDealer<ZALSALIO_014_020_RetChangeGuildIcon>
{
    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO_014_020_RetChangeGuildIcon _msg)
    {
        if (_msg == null) return;

        // Listeners hear of failures too, before the tip appears.
        WinMsg.SendMsg(WinMsgType.ON_GUILD_ICON_CHANGE, (_msg.getErrCode() == 0));
        if (_msg.getErrCode() != 0)
        {
            // 变更公会图标失败
            WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage(string.Format("#*guild_op_error_{0}", _msg.getErrCode())));
            return;
        }
    }
}
