/*
 * Forwards a match-team member's departure to the shared team-member protocol singleton, passing
 * only the leaving player's UID from the message.
 */
using ALBasicProtocolPack;
using ZALSALIO.p002_MatchOp;

public class WCGGSSubDealer_002_022_OnMatchTeamMemberLeaved : WCGSubDealer<ZALSALIO_002_022_OnMatchTeamMemberLeaved>
{
    public WCGGSSubDealer_002_022_OnMatchTeamMemberLeaved() { }

    protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_002_022_OnMatchTeamMemberLeaved _msg)
    {
        WCGSingleton<WCGTeamMemberProtocol>.instance.receiveLeaveTeamMemberMsg(_msg.getUid());
    }
}
