/*
 * Passes the list of guilds the player has asked to join, taken from the reply, to the guild
 * manager's handler for that list. A null message ends the handler at once.
 */
using ALBasicProtocolPack;

public class WCGGSSubDealer_014_003_RetRequestJoinGuildList : WCGSubDealer<ZALSALIO.p014_GuildOp.ZALSALIO_014_003_RetRequestJoinGuildList>
{
    public WCGGSSubDealer_014_003_RetRequestJoinGuildList()
    {
    }

    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO.p014_GuildOp.ZALSALIO_014_003_RetRequestJoinGuildList _msg)
    {
        if (_msg == null)
        {
            return;
        }
        WCGSingleton<WCGGuildMgr>.instance.onRetRequestJoinGuildList(_msg.getGuildList());
    }
}
