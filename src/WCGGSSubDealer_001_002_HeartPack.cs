/*
 * Passes each heartbeat packet's client and server time tags to the FPS-and-ping manager; it
 * derives the base sub-order dealer directly and overrides _dealProtocol, not _dealProtocolByLog.
 */
using ALBasicProtocolPack;
using ZALSALIO.p001_BasicOp;

public class WCGGSSubDealer_001_002_HeartPack : _AALBasicProtocolSubOrderDealer<ZALSALIO_001_002_HeartPack>
{
	public WCGGSSubDealer_001_002_HeartPack()
	{
	}

    protected override void _dealProtocol(_IALProtocolDealer _dealer, ZALSALIO_001_002_HeartPack _msg)
	{
        WCGFpsAndPingMgr.instance.dealHeartPackMesg(_msg.getClientTimeTag(), _msg.getServerTimeTag());
	}
}
