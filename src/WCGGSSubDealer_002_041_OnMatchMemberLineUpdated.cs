/*
 * Passes a match member's changed lineup to the match manager, keyed by UID. Unlike the team
 * lineup handler, this one updates match state, not the team-member protocol.
 */
using ALBasicProtocolPack;
using ZALSALIO.p002_MatchOp;

public class WCGGSSubDealer_002_041_OnMatchMemberLineUpdated : WCGSubDealer<ZALSALIO_002_041_OnMatchMemberLineUpdated>
{
    public WCGGSSubDealer_002_041_OnMatchMemberLineUpdated() { }

    protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_002_041_OnMatchMemberLineUpdated _msg)
    {
        WCGSingleton<WCGMatchMgr>.instance.OnPlayerLineupChg(_msg.getUid(), _msg.getLineupInfo());
    }
}
