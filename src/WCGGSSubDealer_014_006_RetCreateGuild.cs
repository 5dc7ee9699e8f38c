/*
 * Handles the create-guild reply. It broadcasts ON_GUILD_CREATE with a flag that is true only for
 * error code 0, then shows a translated error tip for any other code.
 */
using ZALSALIO.p014_GuildOp;

/// <summary>
/// 协议处理类
/// </summary>
public class WCGGSSubDealer_014_006_RetCreateGuild : WCGSubDealer<ZALSALIO_014_006_RetCreateGuild>
{
    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO_014_006_RetCreateGuild _msg)
    {
        if (_msg == null) return;

        WinMsg.SendMsg(WinMsgType.ON_GUILD_CREATE, (_msg.getErrCode() == 0));
        // For example, error code 7 looks up the key "#*guild_op_error_7".
        if (_msg.getErrCode() != 0)
        {
            // 创建公会失败
            WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage(string.Format("#*guild_op_error_{0}", _msg.getErrCode())));
            return;
        }
    }
}
