/*
 * Casts the team-ready reply's error code to EErrWCGPlayerMatchingErr and hands it to the team
 * member protocol's ready callback.
 */
using ALBasicProtocolPack;
using ZALSALIO.p002_MatchOp;

public class WCGGSSubDealer_002_017_RetSetTeamReady : WCGSubDealer<ZALSALIO_002_017_RetSetTeamReady>
{
	public WCGGSSubDealer_002_017_RetSetTeamReady()
	{
	}

	protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_002_017_RetSetTeamReady _msg)
	{
		WCGSingleton<WCGTeamMemberProtocol>.instance.receiveSendTeamIsReadyCallBack((EErrWCGPlayerMatchingErr)_msg.getErrorCode());
	}
}
