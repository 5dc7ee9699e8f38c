/// <summary>
/// Registered for the enter-queue notice; the handler does nothing when it arrives.
/// </summary>
public class WCGLSSubDealer_001_004_EnterQueue : WCGSubDealer<WCGLS2GC.p001_BasicOp.WCGLS2GC_001_004_EnterQueue>
{
	protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, WCGLS2GC.p001_BasicOp.WCGLS2GC_001_004_EnterQueue _msg)
	{
	}
}
