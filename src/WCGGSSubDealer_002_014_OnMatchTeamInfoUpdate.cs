/*
 * Forwards a team info update, with team id, dungeon id, maximum player count and member list, to
 * the team member protocol singleton.
 */
using ALBasicProtocolPack;
using ZALSALIO.p002_MatchOp;

public class WCGGSSubDealer_002_014_OnMatchTeamInfoUpdate : WCGSubDealer<ZALSALIO_002_014_OnMatchTeamInfoUpdate>
{
	public WCGGSSubDealer_002_014_OnMatchTeamInfoUpdate()
	{
	}

	protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_002_014_OnMatchTeamInfoUpdate _msg)
	{
		WCGSingleton<WCGTeamMemberProtocol>.instance.receiveMatchTeamInfoMsg(_msg.getTeamId(), _msg.getDungeonId(), _msg.getMaxPlayerNum(), _msg.getMembers());
	}
}
