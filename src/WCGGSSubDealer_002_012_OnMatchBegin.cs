/*
 * Tells the team member protocol that a match has begun; no field of the message is read.
 */
using ALBasicProtocolPack;
using ZALSALIO.p002_MatchOp;

public class WCGGSSubDealer_002_012_OnMatchBegin : WCGSubDealer<ZALSALIO_002_012_OnMatchBegin>
{
	public WCGGSSubDealer_002_012_OnMatchBegin()
	{
	}

	protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_002_012_OnMatchBegin _msg)
	{
		WCGSingleton<WCGTeamMemberProtocol>.instance.receiveMatchBeginMsg();
	}
}
