/*
 * Casts the team-start-match reply's error code to EErrWCGPlayerMatchingErr and hands it to the
 * team member protocol's start callback.
 */
using ALBasicProtocolPack;
using ZALSALIO.p002_MatchOp;

public class WCGGSSubDealer_002_018_RetTeamStartMatch : WCGSubDealer<ZALSALIO_002_018_RetTeamStartMatch>
{
	public WCGGSSubDealer_002_018_RetTeamStartMatch()
	{
	}

	protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_002_018_RetTeamStartMatch _msg)
	{
		WCGSingleton<WCGTeamMemberProtocol>.instance.receiveSendTeamStartMatchCallBack((EErrWCGPlayerMatchingErr)_msg.getErrorCode());
	}
}
