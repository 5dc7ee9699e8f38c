/*
 * Shows the raw error code in a one-button message when confirming match readiness fails; a zero
 * code does nothing.
 */
using ALBasicProtocolPack;
using ZALSALIO.p002_MatchOp;

public class WCGGSSubDealer_002_006_RetConfirmMatchReady : WCGSubDealer<ZALSALIO_002_006_RetConfirmMatchReady>
{
	public WCGGSSubDealer_002_006_RetConfirmMatchReady()
	{
	}

	protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_002_006_RetConfirmMatchReady _msg)
	{
        if (_msg.getErrorCode() != 0)
        {
            WCGPMesMgr.instance.showOneBtnMes("Error：" + _msg.getErrorCode(),
                "Confirm", null);
        }
	}
}
