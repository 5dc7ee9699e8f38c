/*
 * Forwards a team member's ready toggle to the team-member protocol singleton, passing the
 * member's UID and the flag from the message as they are.
 */
using ALBasicProtocolPack;
using ZALSALIO.p002_MatchOp;

public class WCGGSSubDealer_002_028_OnTeamMemberSetReady : WCGSubDealer<ZALSALIO_002_028_OnTeamMemberSetReady>
{
    public WCGGSSubDealer_002_028_OnTeamMemberSetReady() { }

    protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_002_028_OnTeamMemberSetReady _msg)
    {
        WCGSingleton<WCGTeamMemberProtocol>.instance.receiveTeamMemberSetReady(_msg.getUid(), _msg.getIsReady());
    }
}
