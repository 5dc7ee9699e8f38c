/*
 * Casts the lineup reply's error code to EErrWCGPlayerMatchingErr and hands it to the team member
 * protocol's lineup callback.
 */
using ALBasicProtocolPack;
using ZALSALIO.p002_MatchOp;

public class WCGGSSubDealer_002_016_RetSetTeamLineup : WCGSubDealer<ZALSALIO_002_016_RetSetTeamLineup>
{
	public WCGGSSubDealer_002_016_RetSetTeamLineup()
	{
	}

	protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_002_016_RetSetTeamLineup _msg)
	{
		WCGSingleton<WCGTeamMemberProtocol>.instance.receiveSetTeamLineUpMsgCallBack((EErrWCGPlayerMatchingErr)_msg.getErrorCode());
	}
}
