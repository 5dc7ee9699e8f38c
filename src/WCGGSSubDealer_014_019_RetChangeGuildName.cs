/*
 * Handles the rename reply. It raises ON_GUILD_NAME_CHANGE with a flag that is true only for error
 * code 0, then shows a translated tip for a nonzero code.
 */
using ZALSALIO.p014_GuildOp;

/// <summary>
/// 协议处理类
/// </summary>
public class WCGGSSubDealer_014_019_RetChangeGuildName : WCGSubDealer<ZALSALIO_014_019_RetChangeGuildName>
{
    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO_014_019_RetChangeGuildName _msg)
    {
        if (_msg == null) return;

        // The message is sent before the tip, on success and failure alike.
        WinMsg.SendMsg(WinMsgType.ON_GUILD_NAME_CHANGE, (_msg.getErrCode() == 0));
        if (_msg.getErrCode() != 0)
        {
            // 变更公会名称失败
            WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage(string.Format("#*guild_op_error_{0}", _msg.getErrCode())));
            return;
        }
    }
}
