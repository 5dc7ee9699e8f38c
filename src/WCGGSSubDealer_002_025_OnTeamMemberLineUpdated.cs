/*
 * Passes a team member's updated lineup to the team-member protocol singleton, together with that
 * member's UID, so the lineup is applied to the right member.
 */
using ALBasicProtocolPack;
using ZALSALIO.p002_MatchOp;

public class WCGGSSubDealer_002_025_OnTeamMemberLineUpdated : WCGSubDealer<ZALSALIO_002_025_OnTeamMemberLineUpdated>
{
    public WCGGSSubDealer_002_025_OnTeamMemberLineUpdated() { }

    protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_002_025_OnTeamMemberLineUpdated _msg)
    {
        WCGSingleton<WCGTeamMemberProtocol>.instance.receiveTeamMemberLineUpUpdate(_msg.getUid(), _msg.getLineupInfo());
    }
}
