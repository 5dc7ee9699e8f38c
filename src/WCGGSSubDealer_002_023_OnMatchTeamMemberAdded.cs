/*
 * Forwards a newly added match-team member to the team-member protocol singleton, passing it the
 * member object carried in the message.
 */
using ALBasicProtocolPack;
using ZALSALIO.p002_MatchOp;

public class WCGGSSubDealer_002_023_OnMatchTeamMemberAdded : WCGSubDealer<ZALSALIO_002_023_OnMatchTeamMemberAdded>
{
    public WCGGSSubDealer_002_023_OnMatchTeamMemberAdded() { }

    protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_002_023_OnMatchTeamMemberAdded _msg)
    {
        WCGSingleton<WCGTeamMemberProtocol>.instance.receiveAddTeamMemberMsg(_msg.getMember());
    }
}
