/*
 * Casts the join-team reply's error code to EErrWCGPlayerMatchingErr and hands it to the team
 * member protocol's join callback.
 */
using ALBasicProtocolPack;
using ZALSALIO.p002_MatchOp;

public class WCGGSSubDealer_002_011_RetJoinMatchTeam : WCGSubDealer<ZALSALIO_002_011_RetJoinMatchTeam>
{
	public WCGGSSubDealer_002_011_RetJoinMatchTeam()
	{
	}

	protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_002_011_RetJoinMatchTeam _msg)
	{
		WCGSingleton<WCGTeamMemberProtocol>.instance.receiveJoinMatchTeamMsgCallBack((EErrWCGPlayerMatchingErr)_msg.getErrorCode());
	}
}
