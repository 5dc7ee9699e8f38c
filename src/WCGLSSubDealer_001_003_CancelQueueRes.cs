/// <summary>
/// Registered for the cancel-queue reply; the handler ignores the message and does nothing.
/// </summary>
public class WCGLSSubDealer_001_003_CancelQueueRes : WCGSubDealer<WCGLS2GC.p001_BasicOp.WCGLS2GC_001_003_CancelQueueRes>
{
	protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, WCGLS2GC.p001_BasicOp.WCGLS2GC_001_003_CancelQueueRes _msg)
	{
	}
}
