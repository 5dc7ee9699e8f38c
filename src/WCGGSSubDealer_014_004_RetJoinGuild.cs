/*
 * Handles the reply to a guild join request. On success it broadcasts two UI notices: one that the
 * application was made and one for the requested-guild list. An error shows a centre tip keyed by
 * the code.
 */
using ALBasicProtocolPack;

public class WCGGSSubDealer_014_004_RetJoinGuild : WCGSubDealer<ZALSALIO.p014_GuildOp.ZALSALIO_014_004_RetJoinGuild>
{
    public WCGGSSubDealer_014_004_RetJoinGuild()
    {
    }

    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO.p014_GuildOp.ZALSALIO_014_004_RetJoinGuild _msg)
    {
        if (_msg == null)
        {
            return;
        }
        if (_msg.getErrCode() == 0)
        {
            WinMsg.SendMsg(WinMsgType.ON_REQ_APPLY_JOIN_GUILD, new object[0]);
            WinMsg.SendMsg(WinMsgType.ON_RET_REQUEST_JOIN_GUILD_LIST, new object[0]);
            return;
        }
        // For example, code 5 shows the localized text for "#*guild_op_error_5".
        WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage(string.Format("#*guild_op_error_{0}", _msg.getErrCode())));
    }
}
