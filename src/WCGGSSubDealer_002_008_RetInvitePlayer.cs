/*
 * Casts the invite reply's error code to EErrWCGPlayerMatchingErr and hands it to the team member
 * protocol's send-invite callback.
 */
using ALBasicProtocolPack;
using ZALSALIO.p002_MatchOp;

public class WCGGSSubDealer_002_008_RetInvitePlayer : WCGSubDealer<ZALSALIO_002_008_RetInvitePlayer>
{
	public WCGGSSubDealer_002_008_RetInvitePlayer()
	{
	}

	protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_002_008_RetInvitePlayer _msg)
	{
		WCGSingleton<WCGTeamMemberProtocol>.instance.receiveSendInvitePlayerMsgCallBack((EErrWCGPlayerMatchingErr)_msg.getErrorCode());
	}
}
