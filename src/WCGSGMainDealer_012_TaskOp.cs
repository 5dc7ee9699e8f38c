/// <summary>
/// Registers fourteen task sub-dealers with the base main-order dealer built with 12 and 20. Seven
/// replies numbered 001 to 007 come first, then seven On notifications numbered 010 to 016.
/// </summary>
public class WCGSGMainDealer_012_TaskOp : ALBasicProtocolPack.ALBasicProtocolMainOrderDealer
{
	public WCGSGMainDealer_012_TaskOp()
		: base(12, 20)
	{
		regDealer(new WCGGSSubDealer_012_001_RetTaskList());
		regDealer(new WCGGSSubDealer_012_002_RetPickUpTaskPrize());
		regDealer(new WCGGSSubDealer_012_003_RetTaskActiveBoxInfo());
		regDealer(new WCGGSSubDealer_012_004_RetPickUpTaskActiveBoxPrize());
		regDealer(new WCGGSSubDealer_012_005_RetSwitchTask());
		regDealer(new WCGGSSubDealer_012_006_RetConfirmSwitchTask());
		regDealer(new WCGGSSubDealer_012_007_ReqRefreshTask());

		regDealer(new WCGGSSubDealer_012_010_OnTaskActiveFetchNumUpdated());
		regDealer(new WCGGSSubDealer_012_012_OnRefreshAddNewTasks());
		regDealer(new WCGGSSubDealer_012_013_OnTaskAdd());
		regDealer(new WCGGSSubDealer_012_014_OnTaskRemoved());
		regDealer(new WCGGSSubDealer_012_015_OnTaskCounterChged());
		regDealer(new WCGGSSubDealer_012_016_OnTaskReplaceRefChged());
		// Number 011 is registered last, after 016, rather than in numeric order.
		regDealer(new WCGGSSubDealer_012_011_OnUpdateTaskActiveScore());
	}
}
