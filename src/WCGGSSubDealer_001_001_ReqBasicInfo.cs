/*
 * Handles the server's basic-info reply during login by counting one finished login step, then
 * storing the server resource version and the server time zone carried in the message.
 */
using ALBasicProtocolPack;
using ZALSALIO.p001_BasicOp;

public class WCGGSSubDealer_001_001_ReqBasicInfo : WCGSubDealer<ZALSALIO_001_001_RetBasicInfo>
{
	public WCGGSSubDealer_001_001_ReqBasicInfo()
	{
	}

	protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_001_001_RetBasicInfo _msg)
	{
		WCGGSClientListener.loginStepCounter.addDoneStepCount();
		WCGGameResCore.instance.setServerResVersion(_msg.getVersion());

		WCGSingleton<WCGGame>.instance.ServerTimeZone = _msg.getTimezone();
	}
}
