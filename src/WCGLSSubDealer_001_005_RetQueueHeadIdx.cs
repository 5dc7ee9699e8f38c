/// <summary>
/// Registered for the queue head index reply; the handler has an empty body.
/// </summary>
public class WCGLSSubDealer_001_005_RetQueueHeadIdx : WCGSubDealer<WCGLS2GC.p001_BasicOp.WCGLS2GC_001_005_RetQueueHeadIdx>
{
	protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, WCGLS2GC.p001_BasicOp.WCGLS2GC_001_005_RetQueueHeadIdx _msg)
	{
	}
}
