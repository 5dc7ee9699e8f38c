/*
 * Handles the change-national reply by sending ON_GUILD_NATIONAL_ICON_CHANGE with a success flag.
 * Code 0 sends true, while code 4 sends false and also shows the "#*guild_op_error_4" text.
 */
using ZALSALIO.p014_GuildOp;

/// <summary>
/// 协议处理类
/// </summary>
public class WCGGSSubDealer_014_021_RetChangeGuildNational : WCGSubDealer<ZALSALIO_014_021_RetChangeGuildNational>
{
    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO_014_021_RetChangeGuildNational _msg)
    {
        if (_msg == null) return;

        WinMsg.SendMsg(WinMsgType.ON_GUILD_NATIONAL_ICON_CHANGE, (_msg.getErrCode() == 0));
        if (_msg.getErrCode() != 0)
        {
            // 变更公会国家失败
            WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage(string.Format("#*guild_op_error_{0}", _msg.getErrCode())));
            return;
        }
    }
}
