/*
 * For the kick-member reply, only failure is handled: the error code picks the translated
 * "#*guild_op_error_" text shown in the center tips window. Success does nothing here.
 */
using ZALSALIO.p014_GuildOp;

/// <summary>
/// 协议处理类
/// </summary>
public class WCGGSSubDealer_014_011_RetKickOutMember : WCGSubDealer<ZALSALIO_014_011_RetKickOutMember>
{
    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO_014_011_RetKickOutMember _msg)
    {
        if (_msg == null) return;

        if (_msg.getErrCode() != 0)
        {
            // 踢出成员失败
            WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage(string.Format("#*guild_op_error_{0}", _msg.getErrCode())));
            return;
        }
    }
}
