/*
 * Casts the leave-team reply's error code to EErrWCGPlayerMatchingErr and hands it to the team
 * member protocol's leave callback.
 */
using ALBasicProtocolPack;
using ZALSALIO.p002_MatchOp;

public class WCGGSSubDealer_002_013_RetLeaveMatchTeam : WCGSubDealer<ZALSALIO_002_013_RetLeaveMatchTeam>
{
	public WCGGSSubDealer_002_013_RetLeaveMatchTeam()
	{
	}

	protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_002_013_RetLeaveMatchTeam _msg)
	{
		WCGSingleton<WCGTeamMemberProtocol>.instance.receiveSendLeaveTeamMsgCallBack((EErrWCGPlayerMatchingErr)_msg.getErrorCode());
	}
}
