/*
 * Casts the kick-member reply's error code to EErrWCGPlayerMatchingErr and hands it to the team
 * member protocol's kick callback.
 */
using ALBasicProtocolPack;
using ZALSALIO.p002_MatchOp;

public class WCGGSSubDealer_002_019_RetTeamKickMember : WCGSubDealer<ZALSALIO_002_019_RetTeamKickMember>
{
	public WCGGSSubDealer_002_019_RetTeamKickMember()
	{
	}

	protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_002_019_RetTeamKickMember _msg)
	{
		WCGSingleton<WCGTeamMemberProtocol>.instance.receiveSendTeamKickMemberCallBack((EErrWCGPlayerMatchingErr)_msg.getErrorCode());
	}
}
