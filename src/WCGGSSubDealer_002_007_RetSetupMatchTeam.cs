/*
 * Casts the team setup reply's error code to EErrWCGPlayerMatchingErr and hands it to the team
 * member protocol's create-team handler.
 */
using ALBasicProtocolPack;
using ZALSALIO.p002_MatchOp;

public class WCGGSSubDealer_002_007_RetSetupMatchTeam : WCGSubDealer<ZALSALIO_002_007_RetSetupMatchTeam>
{
	public WCGGSSubDealer_002_007_RetSetupMatchTeam()
	{
	}

	protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_002_007_RetSetupMatchTeam _msg)
	{
		WCGSingleton<WCGTeamMemberProtocol>.instance.receiveCreateTeamMsg((EErrWCGPlayerMatchingErr)_msg.getErrorCode());
	}
}
