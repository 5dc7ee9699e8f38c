/*
 * Tells the team member protocol that the player has left the match team; no field of the message
 * is read.
 */
using ALBasicProtocolPack;
using ZALSALIO.p002_MatchOp;

public class WCGGSSubDealer_002_015_OnLeaveMatchTeam : WCGSubDealer<ZALSALIO_002_015_OnLeaveMatchTeam>
{
	public WCGGSSubDealer_002_015_OnLeaveMatchTeam()
	{
	}

	protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_002_015_OnLeaveMatchTeam _msg)
	{
		WCGSingleton<WCGTeamMemberProtocol>.instance.receiveLeaveTeamMsg();
	}
}
