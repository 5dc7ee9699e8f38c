/// <summary>
/// Registers four buff sub-dealers, one Ret list reply and three On updates, with the base
/// main-order dealer built with 22 and 100.
/// </summary>
public class WCGSGMainDealer_022_PlayerBuffOp : ALBasicProtocolPack.ALBasicProtocolMainOrderDealer
{
	public WCGSGMainDealer_022_PlayerBuffOp()
		: base(22, 100)
	{
		regDealer(new WCGGSSubDealer_022_001_RetBuffList());

		regDealer(new WCGGSSubDealer_022_051_OnBuffRemoved());
		regDealer(new WCGGSSubDealer_022_052_OnBuffUpdate());
		regDealer(new WCGGSSubDealer_022_053_OnBuffAdd());
	}
}
