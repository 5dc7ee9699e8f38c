/*
 * Passes an incoming match invite, with inviter uid and name, dungeon id and team player count, to
 * the team member protocol singleton.
 */
using ALBasicProtocolPack;
using ZALSALIO.p002_MatchOp;

public class WCGGSSubDealer_002_009_OnMatchInvite : WCGSubDealer<ZALSALIO_002_009_OnMatchInvite>
{
	public WCGGSSubDealer_002_009_OnMatchInvite()
	{
	}

	protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_002_009_OnMatchInvite _msg)
	{
		WCGSingleton<WCGTeamMemberProtocol>.instance.receiveMatchInviteMsg(_msg.getInviterUid(), _msg.getInviterName(), _msg.getDungeonId(), _msg.getTeamPlayerNum());
	}
}
