/*
 * Handles the reply to cancelling a guild join request. A nonzero code shows a centre tip with the
 * code-keyed guild error text; success needs no further action in this handler.
 */
using ALBasicProtocolPack;

public class WCGGSSubDealer_014_005_RetCancelJoinGuild : WCGSubDealer<ZALSALIO.p014_GuildOp.ZALSALIO_014_005_RetCancelJoinGuild>
{
    public WCGGSSubDealer_014_005_RetCancelJoinGuild()
    {
    }

    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO.p014_GuildOp.ZALSALIO_014_005_RetCancelJoinGuild _msg)
    {
        if (_msg == null)
        {
            return;
        }
        if (_msg.getErrCode() != 0)
        {
            WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage(string.Format("#*guild_op_error_{0}", _msg.getErrCode())));
            return;
        }
    }
}
