/*
 * Reports that another player rejected joining the team, giving the team-member protocol singleton
 * both the rejecting player's UID and display name.
 */
using ALBasicProtocolPack;
using ZALSALIO.p002_MatchOp;

public class WCGGSSubDealer_002_026_OnOtherRejectJoinTeam : WCGSubDealer<ZALSALIO_002_026_OnOtherRejectJoinTeam>
{
    public WCGGSSubDealer_002_026_OnOtherRejectJoinTeam() { }

    protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_002_026_OnOtherRejectJoinTeam _msg)
    {
        WCGSingleton<WCGTeamMemberProtocol>.instance.receiveRejectJoinTeamMsg(_msg.getUid(), _msg.getPlayerName());
    }
}
