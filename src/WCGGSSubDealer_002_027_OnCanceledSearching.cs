/*
 * Relays a cancelled search to the team-member protocol singleton, with the dungeon id and the UID
 * and name of the player who cancelled.
 */
using ALBasicProtocolPack;
using ZALSALIO.p002_MatchOp;

public class WCGGSSubDealer_002_027_OnCanceledSearching : WCGSubDealer<ZALSALIO_002_027_OnCanceledSearching>
{
    public WCGGSSubDealer_002_027_OnCanceledSearching() { }

    protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_002_027_OnCanceledSearching _msg)
    {
        WCGSingleton<WCGTeamMemberProtocol>.instance.receiveCanceledSearchingMsg(_msg.getDungeonId(), _msg.getUid(), _msg.getPlayerName());
    }
}
