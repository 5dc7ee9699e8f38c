/*
 * Stores the relogin key from the server reply on the client listener through its static setter.
 */
using ALBasicProtocolPack;
using ZALSALIO.p001_BasicOp;

public class WCGGSSubDealer_001_003_ReRetReloginKey : WCGSubDealer<ZALSALIO_001_003_RetReloginKey>
{
	public WCGGSSubDealer_001_003_ReRetReloginKey()
	{

	}

	protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_001_003_RetReloginKey _msg)
	{
		WCGGSClientListener.setReloginKey(_msg.getReloginKey());
	}
}
