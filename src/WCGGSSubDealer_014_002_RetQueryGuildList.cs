/*
 * Passes the guild list carried by a guild query reply to the guild manager's query handler. A
 * null message is ignored without touching manager state.
 */
using ALBasicProtocolPack;

public class WCGGSSubDealer_014_002_RetQueryGuildList : WCGSubDealer<ZALSALIO.p014_GuildOp.ZALSALIO_014_002_RetQueryGuildList>
{
    public WCGGSSubDealer_014_002_RetQueryGuildList()
    {
    }

    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO.p014_GuildOp.ZALSALIO_014_002_RetQueryGuildList _msg)
    {
        if (_msg == null)
        {
            return;
        }
        WCGSingleton<WCGGuildMgr>.instance.onRetQueryGuildList(_msg.getGuildList());
    }
}
